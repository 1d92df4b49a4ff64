/*
 * Declares the contract for a printer driver, plus two byte-sized enums. Drawing elements arrive
 * one at a time, each through a method that takes a layer config of its own type. Device actions
 * such as feed, cut, home and status queries take no argument, or a single level. The interface
 * sets no order of calls. Output comes out through one of two HCreatePrint overloads.
 */
using Vellevia.LibCore;
using System;
using System.Collections.Generic;

namespace Vellevia.UsbDev {
    public interface PrintDriver {

        void HCreateText( TextLayerConfig tlc );

        void HCreateBarcode( BarCodeLayerConfig blc );

        void HCreateLine( LineLayerConfig llc );

        void HCreateRectangle( RectangleLayerConfig rlc );// 矩形

        void HCreateImage( ImageLayerConfig ilc );  // 图片元素

        void HCreateCircular( EllipseLayerConfig elc );// 圆形

        void HCreateDiamond( DiamondLayerConfig dlc );// 棱形

        /// <summary>
        /// HCreateCircular takes the same EllipseLayerConfig as this method, so only the method
        /// that is called tells a circle from an ellipse.
        /// </summary>
        void HCreateEllipse( EllipseLayerConfig elc );// 椭圆形

        void HCreateRoundRectangle( RoundRectangleLayerConfig rrl ); // 圆角矩形

        void HCreateTriangle( TriangleLayerConfig tl );// 三角形

        void HCreatePolyline( PolylineLayerConfig pl );// 折线型

        void HCreatePrintSelfTest();

        void HCreateWriteData();

        void HCreateReadData();

        void HCreateClearBuffer();

        void HCreateSetup();

        /// <summary>
        /// This overload returns the built command bytes. The overload that takes a PrintConfig
        /// hands back a string through its out parameter instead.
        /// </summary>
        List<Byte> HCreatePrint();

        void HCreateFormFeed();

        void HCreateSetTear();

        void HCreateSetRibbon();

        void HCreateOffset();

        void HCreateDirection();

        void HCreateFeed( Int32 level );

        void HCreateHome();

        void HCreateLearn();

        void HCreateGetSN();

        void HCreateGetPrinterStatus();

        void HCreateSetCodePage();

        void HCreateBlock();

        void HCreateReverse();

        void HCreateGapDetect();

        void HCreateCut();

        void HCreateBold( Int32 level );

        void HCreatePrint( PrintConfig cfg, out String cmd_script );
    }

    /// <summary>
    /// The enum is backed by byte, so each colour code (0 to 0x09) fits in a single command byte.
    /// </summary>
    public enum RibLabColor600 : byte {
        /*留时间一星期，药水晕*/
        Orange = 0,

        /*标签使用手指或者铜钱刮，会出现薄膜，指纹之类的，类似静电反应*/
        Transparent = 0x01,

        /*白色，用指甲会在表面产生印记*/
        White = 0x02,

        /*黑色加保护膜暴晒2个月以上触碰表面会印记，故关键装饰慎用这个层 */
        Black = 0x03,

        /*红色加保护膜暴晒2个月会变色，其他关系不大 */
        Red = 0x04,

        /*蓝色加保护膜暴晒2个月会变色，其他关系不大  */
        Blue = 0x05,

        /*黄色加保护膜暴晒2个月会变色，色度变淡  */
        Yellow = 0x06,

        /* 绿色加保护膜暴晒2个月会变色，色度变淡	*/
        Green = 0x07,

        /*加保护膜暴晒2个月不变色  */
        Pink = 0x08,

        /*银色加保护膜暴晒2个月不变色 */
        Silver = 0x09
    }

    public enum KPMatSource {

        /// <summary>
        /// 官方提供的物料 
        /// </summary>
        Official = 0,
        PVC = 0x01,
        Reflective = 0x02,        
        AluminumFilm = 0x03,
        /// <summary>
        /// OFFICIAL is an alias of Official, and both are 0. Converting 0 back to a name may give
        /// either one.
        /// </summary>
        OFFICIAL = Official,
    }
}
