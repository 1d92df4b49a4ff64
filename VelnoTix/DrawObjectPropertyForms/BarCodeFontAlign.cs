namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>Alignment of a barcode's human-readable text (DrawBarCode.Align): 0 left, 1 centre, 2 right.</summary>
    public enum BarCodeFontAlign
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
