/*
 * Turns the paper model picked in this form into an integer tape material code, and also handles
 * the die-cut count control and disposal. GetTPMaterialTypeCode first sorts the paper type into a
 * broad material category and writes it to the shared ShareMemery.PCUserAction state. It then
 * picks the code from that category, the tape width and whether the device at _strDevPath supports
 * small material. The category write is a side effect that remains after the method returns, even
 * though only the code is returned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vellevia.EventBus;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Helpers;
using Vellevia.Utils;
using VelnoTix.Events;
using Vellevia.UsbDev;
using VelnoTix.Properties;
using Vellevia.LibCore.CloudModels;
using static Vellevia.LibCore.CloudModels.ShareMemery;

namespace VelnoTix.DialogForms
{
    public partial class PrintSettingsForm : Form
    {
        private int GetTPMaterialTypeCode()
        {
            // Settings are saved before CurrentSettings.PaperModel is read, so the switch below
            // sees whatever SaveSettings leaves in the model.
            SaveSettings();
            switch (CurrentSettings.PaperModel.PaperType)
            {
                case PaperType.Vinyl:
                case PaperType.Endorsement:
                case PaperType.HeatShribk:
                case PaperType.Ptofessional:
                case PaperType.VinylSingleColor:
                case PaperType.VinylTransparentSingleColor:
                case PaperType.Tadp:
                case PaperType.Laser3D:
                    // Eight listed paper types and any unlisted type (the default) all count as
                    // PVC.
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_PVC;
                    break;
                case PaperType.PatternSeries:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_POLYESTER;
                    break;
                case PaperType.FibreSeries:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_FIBER;
                    break;
                case PaperType.FlexibleSeries:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_FLEX;
                    break;
                case PaperType.HeatTransfer:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_FLEX;
                    break;
                case PaperType.PVCCable:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_RUBBER;
                    break;
                default:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.E_PVC;
                    break;
            }


            if (ShareMemery.PCUserAction.MaterialType == MaterialType.E_PVC)
            {
                if (CurrentSettings.PaperModel.PaperType == PaperType.HeatTransfer)
                {
                    return (int)TpMaterialType.TransparentPvcTape;
                }
                // The width is cast to int, so a fractional width is truncated. For PVC, widths
                // other than 6, 9 or 12 leave this switch and reach the Pet5 fallback at the end
                // of the method.
                switch ((int)CurrentSettings.PaperModel.TapeWidth)
                {
                    case 6:
                        return (int)TpMaterialType.PvcBlackWhite;
                    case 9:
                        return (int)TpMaterialType.Pvc9YellowBlack;
                    case 12:
                        return (int)TpMaterialType.PvcTape12m;
                }
            }
            else if (ShareMemery.PCUserAction.MaterialType == MaterialType.E_FIBER)
            {
                // The smallest-tape code applies only when UsbCtrlFunc.IsSupportMinMat reports
                // support for the device path. Without that support, a 4 width goes on to the Pet5
                // check below.
                if (UsbCtrlFunc.IsSupportMinMat(_strDevPath) && (int)CurrentSettings.PaperModel.TapeWidth <= 4)
                {
                    return (int)TpMaterialType.PetTransparentTape4;
                }

                if ((int)CurrentSettings.PaperModel.TapeWidth <= 5)
                {
                    return (int)TpMaterialType.Pet5EcologicalTransparency;
                }
                // Thresholds are checked in ascending order, so the first bound the width fits
                // decides the code. For example, a width of 8 fails the 5 and 7 checks and gets
                // Pet9.
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 7)
                {
                    return (int)TpMaterialType.Pet7EcologicalTransparency;
                }
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 9)
                {
                    return (int)TpMaterialType.Pet9EcologicalTransparency;
                }
                // From here on, every fibre width above 9, including widths over 12, yields the
                // Pet9 code.
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 12)
                {
                    return (int)TpMaterialType.Pet9EcologicalTransparency;
                }

                return (int)TpMaterialType.Pet9EcologicalTransparency;
            }
            else if (ShareMemery.PCUserAction.MaterialType == MaterialType.E_POLYESTER)
            {
                // Polyester uses a strict "< 4" test here, while the fibre branch uses "<= 4". A
                // width of exactly 4 therefore falls through to the 6 bound.
                if (UsbCtrlFunc.IsSupportMinMat(_strDevPath) && (int)CurrentSettings.PaperModel.TapeWidth < 4)
                {
                    return (int)TpMaterialType.PtransparentPetSmall;
                }

                if ((int)CurrentSettings.PaperModel.TapeWidth <= 6)
                {
                    return (int)TpMaterialType.TransparentPet6EcologicalTransparency;
                }
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 9)
                {
                    return (int)TpMaterialType.TransparentPet9EcologicalTransparency;
                }
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 12)
                {
                    return (int)TpMaterialType.TransparentPet12EcologicalTransparency;
                }

                // Polyester widths above 12 return the 6 width code. For example, a width of 18
                // skips all three bounds and lands here.
                return (int)TpMaterialType.TransparentPet6EcologicalTransparency;
            }
            else if (ShareMemery.PCUserAction.MaterialType == MaterialType.E_FLEX)
            {
                return (int)TpMaterialType.TransparentPvcTape;
            }
            else if (ShareMemery.PCUserAction.MaterialType == MaterialType.E_RUBBER)
            {
                return (int)TpMaterialType.MatrixTape;
            }

            // Reached only when the PVC width switch finds no match.
            return (int)TpMaterialType.Pet5EcologicalTransparency;
        }

        private void nuddiecutCount_ValueChanged(object sender, EventArgs e)
        {
            // Both die-cut options are usable only when more than one die cut is requested. A
            // count of 0 or 1 disables them.
            chkdiecutSame.Enabled= cmbdirect.Enabled=nuddiecutCount.Value > 1;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on an explicit Dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
