namespace Vellevia.Forms.NewStyle
{
    /// <summary>The compact icon that a <see cref="UiObjectItem"/> shows; <see cref="UiObjectPanel"/> draws each kind.</summary>
    public enum UiObjectIcon
    {
        None,
        Text,
        Barcode,
        QrCode,
        Shape,
        Image,
        Table,
        Symbol,
        Ai
    }
}
