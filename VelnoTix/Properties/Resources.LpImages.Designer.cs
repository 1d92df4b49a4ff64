namespace VelnoTix.Properties
{
    using System.Drawing;

    internal partial class Resources
    {
        internal static Bitmap ktFontUnderline
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFontUnderline", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktFontUnderLineNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFontUnderLineNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktFrame1
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFrame1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktFrame2
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFrame2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktFrame3
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFrame3", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktFramH
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFramH", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktFramV
        {
            get
            {
                object obj = ResourceManager.GetObject("ktFramV", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktIsObject
        {
            get
            {
                object obj = ResourceManager.GetObject("ktIsObject", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktLabelDirection
        {
            get
            {
                object obj = ResourceManager.GetObject("ktLabelDirection", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktLabelDirectionTop
        {
            get
            {
                object obj = ResourceManager.GetObject("ktLabelDirectionTop", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktLanager
        {
            get
            {
                object obj = ResourceManager.GetObject("ktLanager", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktlock
        {
            get
            {
                object obj = ResourceManager.GetObject("ktlock", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktmeasure
        {
            get
            {
                object obj = ResourceManager.GetObject("ktmeasure", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktmirror
        {
            get
            {
                object obj = ResourceManager.GetObject("ktmirror", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktOverturnX
        {
            get
            {
                object obj = ResourceManager.GetObject("ktOverturnX", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktOverturnY
        {
            get
            {
                object obj = ResourceManager.GetObject("ktOverturnY", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageBottom
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageBottom", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageBottomNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageBottomNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageFirst
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageFirst", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageFirstNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageFirstNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageLast
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageLast", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageLastNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageLastNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageTop
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageTop", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktPageTopNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktPageTopNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktQRCodeIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ktQRCodeIcon", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktQRCodeIconSelect
        {
            get
            {
                object obj = ResourceManager.GetObject("ktQRCodeIconSelect", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktrefresh
        {
            get
            {
                object obj = ResourceManager.GetObject("ktrefresh", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSettingBottom
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSettingBottom", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSettingIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSettingIcon", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSettingLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSettingLeft", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSettingOpen
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSettingOpen", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSettingRight
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSettingRight", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSettingTop
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSettingTop", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareElliptic
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareElliptic", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareEllipticNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareEllipticNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareFill
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareFill", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareIsShow
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareIsShow", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareIsShow1
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareIsShow1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareIsShow2
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareIsShow2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareRectangle
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareRectangle", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareRectangleNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareRectangleNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareRound
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareRound", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareRoundNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareRoundNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareSquare
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareSquare", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareSquareNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareSquareNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareTriangle
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareTriangle", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShareTriangleNo
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShareTriangleNo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShouqi
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShouqi", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktShouqiv1
        {
            get
            {
                object obj = ResourceManager.GetObject("ktShouqiv1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSwitchClose
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSwitchClose", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSwitchOpen
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSwitchOpen", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktSystemSetting
        {
            get
            {
                object obj = ResourceManager.GetObject("ktSystemSetting", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktTextIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ktTextIcon", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktunlock
        {
            get
            {
                object obj = ResourceManager.GetObject("ktunlock", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktUp
        {
            get
            {
                object obj = ResourceManager.GetObject("ktUp", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktVertical
        {
            get
            {
                object obj = ResourceManager.GetObject("ktVertical", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktZoomMax
        {
            get
            {
                object obj = ResourceManager.GetObject("ktZoomMax", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap ktZoomMin
        {
            get
            {
                object obj = ResourceManager.GetObject("ktZoomMin", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap labe_lfull
        {
            get
            {
                object obj = ResourceManager.GetObject("labe_lfull", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap label_full
        {
            get
            {
                object obj = ResourceManager.GetObject("label_full", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap labelFull
        {
            get
            {
                object obj = ResourceManager.GetObject("labelFull", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap left
        {
            get
            {
                object obj = ResourceManager.GetObject("left", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lock1
        {
            get
            {
                object obj = ResourceManager.GetObject("lock1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap logo
        {
            get
            {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_1
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_10
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_10", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_11
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_11", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_12
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_12", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_13
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_13", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_14
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_14", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_15
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_15", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_16
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_17
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_17", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_18
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_18", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_19
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_19", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_2
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_20
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_20", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_21
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_21", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_22
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_22", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_23
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_23", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_24
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_24", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_25
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_25", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_26
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_26", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_27
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_27", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_28
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_28", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_29
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_29", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_3
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_3", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_30
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_30", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_31
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_31", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_32
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_32", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_33
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_33", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_34
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_34", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_35
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_35", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_36
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_36", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_37
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_37", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_38
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_38", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_39
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_39", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_4
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_4", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_40
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_40", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_41
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_41", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_42
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_42", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_43
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_43", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_44
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_44", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_45
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_45", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_46
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_46", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_47
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_47", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_48
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_48", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_49
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_49", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_5
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_5", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_50
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_50", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_51
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_51", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_52
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_52", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_6
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_6", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_7
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_7", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_8
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_8", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_1_9
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_1_9", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_1
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_10
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_10", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_11
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_11", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_12
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_12", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_13
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_13", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_14
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_14", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_15
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_15", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_16
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_17
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_17", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_18
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_18", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_19
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_19", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_2
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_20
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_20", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_21
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_21", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_22
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_22", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_23
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_23", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_24
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_24", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_25
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_25", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_26
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_26", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_3
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_3", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_4
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_4", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_5
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_5", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_6
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_6", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_7
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_7", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_8
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_8", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_2_9
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_2_9", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_1
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_10
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_10", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_11
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_11", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_12
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_12", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_13
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_13", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_14
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_14", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_15
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_15", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_16
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_2
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_3
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_3", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap lp_3_4
        {
            get
            {
                object obj = ResourceManager.GetObject("lp_3_4", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
