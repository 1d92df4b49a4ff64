namespace VelnoTix.DialogForms
{
    /// <summary>
    /// A product of a scene template as the cloud returns it (ResultValue.products[i]); frmGonyema lists it by name
    /// and writes its barcode or name into the template's objects.
    /// </summary>
    public class SceneProduct
    {
        public string ProductName { get; set; }
        public string BarCode { get; set; }
    }
}
