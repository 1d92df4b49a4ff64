namespace VelnoTix.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class Resources {
        internal static System.Drawing.Bitmap bp050181 {
            get {
                object obj = ResourceManager.GetObject("bp050181", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp05019 {
            get {
                object obj = ResourceManager.GetObject("bp05019", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp050191 {
            get {
                object obj = ResourceManager.GetObject("bp050191", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp05020 {
            get {
                object obj = ResourceManager.GetObject("bp05020", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp050201 {
            get {
                object obj = ResourceManager.GetObject("bp050201", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp05021 {
            get {
                object obj = ResourceManager.GetObject("bp05021", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp050211 {
            get {
                object obj = ResourceManager.GetObject("bp050211", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp09524 {
            get {
                object obj = ResourceManager.GetObject("bp09524", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp095241 {
            get {
                object obj = ResourceManager.GetObject("bp095241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp11524 {
            get {
                object obj = ResourceManager.GetObject("bp11524", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap BP115241 {
            get {
                object obj = ResourceManager.GetObject("BP115241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bronson {
            get {
                object obj = ResourceManager.GetObject("bronson", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bronson_left {
            get {
                object obj = ResourceManager.GetObject("bronson_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bronson_toolbar_background {
            get {
                object obj = ResourceManager.GetObject("bronson_toolbar_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close1 {
            get {
                object obj = ResourceManager.GetObject("close1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cloud {
            get {
                object obj = ResourceManager.GetObject("cloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cloud_pre {
            get {
                object obj = ResourceManager.GetObject("cloud_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti1 {
            get {
                object obj = ResourceManager.GetObject("cti1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti10 {
            get {
                object obj = ResourceManager.GetObject("cti10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti11 {
            get {
                object obj = ResourceManager.GetObject("cti11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti12 {
            get {
                object obj = ResourceManager.GetObject("cti12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti13 {
            get {
                object obj = ResourceManager.GetObject("cti13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti14 {
            get {
                object obj = ResourceManager.GetObject("cti14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti2 {
            get {
                object obj = ResourceManager.GetObject("cti2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti3 {
            get {
                object obj = ResourceManager.GetObject("cti3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti4 {
            get {
                object obj = ResourceManager.GetObject("cti4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti5 {
            get {
                object obj = ResourceManager.GetObject("cti5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti6 {
            get {
                object obj = ResourceManager.GetObject("cti6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti7 {
            get {
                object obj = ResourceManager.GetObject("cti7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti8 {
            get {
                object obj = ResourceManager.GetObject("cti8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cti9 {
            get {
                object obj = ResourceManager.GetObject("cti9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap deviceIcon {
            get {
                object obj = ResourceManager.GetObject("deviceIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap deviceImage {
            get {
                object obj = ResourceManager.GetObject("deviceImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DIYBackgroundImage {
            get {
                object obj = ResourceManager.GetObject("DIYBackgroundImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DIYIcon {
            get {
                object obj = ResourceManager.GetObject("DIYIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DIYBPHorizontal {
            get {
                object obj = ResourceManager.GetObject("DIYBPHorizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DIYBPVertical {
            get {
                object obj = ResourceManager.GetObject("DIYBPVertical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DIYprint {
            get {
                object obj = ResourceManager.GetObject("DIYprint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap en_print_back {
            get {
                object obj = ResourceManager.GetObject("en_print_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap excel {
            get {
                object obj = ResourceManager.GetObject("excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_cable_down {
            get {
                object obj = ResourceManager.GetObject("f_cable_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_cable_left {
            get {
                object obj = ResourceManager.GetObject("f_cable_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_cable_right {
            get {
                object obj = ResourceManager.GetObject("f_cable_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_cable_up {
            get {
                object obj = ResourceManager.GetObject("f_cable_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file {
            get {
                object obj = ResourceManager.GetObject("file", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_1 {
            get {
                object obj = ResourceManager.GetObject("G_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_10 {
            get {
                object obj = ResourceManager.GetObject("G_1_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_11 {
            get {
                object obj = ResourceManager.GetObject("G_1_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_2 {
            get {
                object obj = ResourceManager.GetObject("G_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_3 {
            get {
                object obj = ResourceManager.GetObject("G_1_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_4 {
            get {
                object obj = ResourceManager.GetObject("G_1_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_5 {
            get {
                object obj = ResourceManager.GetObject("G_1_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_6 {
            get {
                object obj = ResourceManager.GetObject("G_1_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_7 {
            get {
                object obj = ResourceManager.GetObject("G_1_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_8 {
            get {
                object obj = ResourceManager.GetObject("G_1_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap G_1_9 {
            get {
                object obj = ResourceManager.GetObject("G_1_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap handylabels {
            get {
                object obj = ResourceManager.GetObject("handylabels", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap icon_headportrait {
            get {
                object obj = ResourceManager.GetObject("icon_headportrait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap kt {
            get {
                object obj = ResourceManager.GetObject("kt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktABCHorizontal {
            get {
                object obj = ResourceManager.GetObject("ktABCHorizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktABCHorizontalNo {
            get {
                object obj = ResourceManager.GetObject("ktABCHorizontalNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktABCVerticalNo {
            get {
                object obj = ResourceManager.GetObject("ktABCVerticalNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktAlignBottom {
            get {
                object obj = ResourceManager.GetObject("ktAlignBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktAlignCenterX {
            get {
                object obj = ResourceManager.GetObject("ktAlignCenterX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktAlignCenterY {
            get {
                object obj = ResourceManager.GetObject("ktAlignCenterY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktAlignLeft {
            get {
                object obj = ResourceManager.GetObject("ktAlignLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktAlignRight {
            get {
                object obj = ResourceManager.GetObject("ktAlignRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktAlignTop {
            get {
                object obj = ResourceManager.GetObject("ktAlignTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBackColor {
            get {
                object obj = ResourceManager.GetObject("ktBackColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBarCodeIcon {
            get {
                object obj = ResourceManager.GetObject("ktBarCodeIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBarCodeIconSelect {
            get {
                object obj = ResourceManager.GetObject("ktBarCodeIconSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBend {
            get {
                object obj = ResourceManager.GetObject("ktBend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBendNo {
            get {
                object obj = ResourceManager.GetObject("ktBendNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBotton {
            get {
                object obj = ResourceManager.GetObject("ktBotton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBtnExlLeft {
            get {
                object obj = ResourceManager.GetObject("ktBtnExlLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBtnExlLeftMove {
            get {
                object obj = ResourceManager.GetObject("ktBtnExlLeftMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBtnExlLeftNo {
            get {
                object obj = ResourceManager.GetObject("ktBtnExlLeftNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBtnExlRight {
            get {
                object obj = ResourceManager.GetObject("ktBtnExlRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBtnExlRightMove {
            get {
                object obj = ResourceManager.GetObject("ktBtnExlRightMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktBtnExlRightNo {
            get {
                object obj = ResourceManager.GetObject("ktBtnExlRightNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktclear {
            get {
                object obj = ResourceManager.GetObject("ktclear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommon {
            get {
                object obj = ResourceManager.GetObject("ktCommon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonBack {
            get {
                object obj = ResourceManager.GetObject("ktCommonBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonBarCode {
            get {
                object obj = ResourceManager.GetObject("ktCommonBarCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonClose {
            get {
                object obj = ResourceManager.GetObject("ktCommonClose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonCustomer {
            get {
                object obj = ResourceManager.GetObject("ktCommonCustomer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonDate {
            get {
                object obj = ResourceManager.GetObject("ktCommonDate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonDic {
            get {
                object obj = ResourceManager.GetObject("ktCommonDic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonDicNo {
            get {
                object obj = ResourceManager.GetObject("ktCommonDicNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonExcel {
            get {
                object obj = ResourceManager.GetObject("ktCommonExcel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonExcelNo {
            get {
                object obj = ResourceManager.GetObject("ktCommonExcelNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonExpand {
            get {
                object obj = ResourceManager.GetObject("ktCommonExpand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonExpandv1 {
            get {
                object obj = ResourceManager.GetObject("ktCommonExpandv1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonImport2 {
            get {
                object obj = ResourceManager.GetObject("ktCommonImport2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonLine {
            get {
                object obj = ResourceManager.GetObject("ktCommonLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonNo {
            get {
                object obj = ResourceManager.GetObject("ktCommonNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonNum {
            get {
                object obj = ResourceManager.GetObject("ktCommonNum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonQRCode {
            get {
                object obj = ResourceManager.GetObject("ktCommonQRCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonRetract {
            get {
                object obj = ResourceManager.GetObject("ktCommonRetract", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonSet {
            get {
                object obj = ResourceManager.GetObject("ktCommonSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonShare {
            get {
                object obj = ResourceManager.GetObject("ktCommonShare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonShop {
            get {
                object obj = ResourceManager.GetObject("ktCommonShop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonShow {
            get {
                object obj = ResourceManager.GetObject("ktCommonShow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonTable {
            get {
                object obj = ResourceManager.GetObject("ktCommonTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonTemplate {
            get {
                object obj = ResourceManager.GetObject("ktCommonTemplate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonTemplateNo {
            get {
                object obj = ResourceManager.GetObject("ktCommonTemplateNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonText {
            get {
                object obj = ResourceManager.GetObject("ktCommonText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktCommonVideo {
            get {
                object obj = ResourceManager.GetObject("ktCommonVideo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktComMouse {
            get {
                object obj = ResourceManager.GetObject("ktComMouse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktConnectFlag {
            get {
                object obj = ResourceManager.GetObject("ktConnectFlag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktConnectFlagNo {
            get {
                object obj = ResourceManager.GetObject("ktConnectFlagNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDataIconSelect {
            get {
                object obj = ResourceManager.GetObject("ktDataIconSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDateIcon {
            get {
                object obj = ResourceManager.GetObject("ktDateIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDicRight {
            get {
                object obj = ResourceManager.GetObject("ktDicRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDicTop {
            get {
                object obj = ResourceManager.GetObject("ktDicTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYBottom {
            get {
                object obj = ResourceManager.GetObject("ktDIYBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYIcon {
            get {
                object obj = ResourceManager.GetObject("ktDIYIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYImage {
            get {
                object obj = ResourceManager.GetObject("ktDIYImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYLeft {
            get {
                object obj = ResourceManager.GetObject("ktDIYLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYRight {
            get {
                object obj = ResourceManager.GetObject("ktDIYRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYTop {
            get {
                object obj = ResourceManager.GetObject("ktDIYTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDIYViewH {
            get {
                object obj = ResourceManager.GetObject("ktDIYViewH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawBarcode {
            get {
                object obj = ResourceManager.GetObject("ktDrawBarcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawDate {
            get {
                object obj = ResourceManager.GetObject("ktDrawDate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawExcel {
            get {
                object obj = ResourceManager.GetObject("ktDrawExcel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawExcelNo {
            get {
                object obj = ResourceManager.GetObject("ktDrawExcelNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawImage {
            get {
                object obj = ResourceManager.GetObject("ktDrawImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawImageNo {
            get {
                object obj = ResourceManager.GetObject("ktDrawImageNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawImages {
            get {
                object obj = ResourceManager.GetObject("ktDrawImages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawImagesNo {
            get {
                object obj = ResourceManager.GetObject("ktDrawImagesNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawNumber {
            get {
                object obj = ResourceManager.GetObject("ktDrawNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawQRCode {
            get {
                object obj = ResourceManager.GetObject("ktDrawQRCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawShare {
            get {
                object obj = ResourceManager.GetObject("ktDrawShare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawTable {
            get {
                object obj = ResourceManager.GetObject("ktDrawTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktDrawText {
            get {
                object obj = ResourceManager.GetObject("ktDrawText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktexchange {
            get {
                object obj = ResourceManager.GetObject("ktexchange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFont690 {
            get {
                object obj = ResourceManager.GetObject("ktFont690", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFont690No {
            get {
                object obj = ResourceManager.GetObject("ktFont690No", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontAlignCenterNo {
            get {
                object obj = ResourceManager.GetObject("ktFontAlignCenterNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontAlignLeft {
            get {
                object obj = ResourceManager.GetObject("ktFontAlignLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontAlignLeftNo {
            get {
                object obj = ResourceManager.GetObject("ktFontAlignLeftNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontAlignRight {
            get {
                object obj = ResourceManager.GetObject("ktFontAlignRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontAlignRight__2_ {
            get {
                object obj = ResourceManager.GetObject("ktFontAlignRight (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontBold {
            get {
                object obj = ResourceManager.GetObject("ktFontBold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontBoldNo {
            get {
                object obj = ResourceManager.GetObject("ktFontBoldNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontCenter {
            get {
                object obj = ResourceManager.GetObject("ktFontCenter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontSub {
            get {
                object obj = ResourceManager.GetObject("ktFontSub", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontSubNo {
            get {
                object obj = ResourceManager.GetObject("ktFontSubNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontSup {
            get {
                object obj = ResourceManager.GetObject("ktFontSup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontSupNo {
            get {
                object obj = ResourceManager.GetObject("ktFontSupNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontTilt {
            get {
                object obj = ResourceManager.GetObject("ktFontTilt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ktFontTiltNo {
            get {
                object obj = ResourceManager.GetObject("ktFontTiltNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
