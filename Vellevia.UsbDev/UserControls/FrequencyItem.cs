/*
 * Pairs an integer value with a flag marking whether it is selected.
 */
using System;

namespace Vellevia.UsbDev.UserControls
{
    public class FrequencyItem
    {
        public bool Selected { get; set; }

        public Int32 Item { get; set; }
    }
}
