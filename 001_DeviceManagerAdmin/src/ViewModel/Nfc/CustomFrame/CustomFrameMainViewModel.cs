/*
 * Shows how much of two 31-unit budgets the custom frames of the current Elason tag use. The
 * constructor reads the tag's custom_frame value from DataService, unwraps it and converts it into
 * a list of CustomFrameUi. It then sums each frame's advertising and scan-response sizes into a
 * text total and a rounded fraction for a progress bar. If the tag has no custom frame, a warning
 * alert is shown instead.
 */
using System;
using System.Collections.ObjectModel;
using DeviceManagerAdmin.Factories.CustomFrame;
using DeviceManagerAdmin.Models.Ui;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using ElaTagClassLibrary.ElaTags.CustomFrames.Wrapper;
using ElaTagClassLibrary.ElaTags.Elason.Configuration;

namespace DeviceManagerAdmin.ViewModel.Nfc.CustomFrame
{
    public class CustomFrameMainViewModel : ViewModelBase
    {
        private string sizeAdv;
        private string sizeSr;
        private double progressAdv;
        private double progressSr;
        ObservableCollection<CustomFrameUi> itemsCf;
        private bool scanResponseVisible;
        public string SizeAdv
        {
            get => sizeAdv;
            set => SetProperty(ref sizeAdv, value);
        }

        public string SizeSr
        {
            get => sizeSr;
            set => SetProperty(ref sizeSr, value);
        }


        public double ProgressAdv
        {
            get => progressAdv;
            set => SetProperty(ref progressAdv, value);
        }
        public double ProgressSr
        {
            get => progressSr;
            set => SetProperty(ref progressSr, value);
        }
        public bool ScanResponseVisible
        {
            get => scanResponseVisible;
            set => SetProperty(ref scanResponseVisible, value);
        }
        public ObservableCollection<CustomFrameUi> ItemsCf
        {
            get => itemsCf;
            set => SetProperty(ref itemsCf, value);
        }




        public CustomFrameMainViewModel()
        {
            // When RawTag is not a TagElasonBase nothing is set, so ItemsCf stays null and the
            // totals keep their defaults.
            if (DataService.getInstance().RawTag is TagElasonBase tagElason)
            {
                if (tagElason.custom_frame != null)
                {
                    // Both total methods below iterate ItemsCf, so the list must be assigned
                    // before they are called.
                    ItemsCf = FactoryCustomFrame.getInstance().toList(FramecustomWrapper.unwrap(tagElason.custom_frame.value.ToString()));
                    setProgressAdv();
                    setProgressSr();

                }
                else
                {
                    // A constructor cannot await, so this alert is started and not waited for.
                    DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_NO_CUSTOM"),
                        TranslateExtension.GetLangRessource("DIALOG_WARNING_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));

                }
            }

        }

        private void setProgressAdv()
        {
            int sizeAdv = 0;
            foreach (var custom in ItemsCf)
            {
                sizeAdv += custom.AdvSize;
            }

             SizeAdv = sizeAdv.ToString();
            // The 31D divisor keeps the division in floating point; totals of 10 and 12 give 22/31
            // = 0.7096, rounded to 0.71, and a total above 31 gives more than 1.
            ProgressAdv = Math.Round(sizeAdv / 31D, 2);

            
        }
        private void setProgressSr()
        {
            int sizeSr = 0;
            foreach (var custom in ItemsCf)
            {
                sizeSr += custom.SrSize;
            }

            SizeSr = sizeSr.ToString();
            // Same fraction as ProgressAdv, computed from the scan-response sizes instead.
            ProgressSr = Math.Round(sizeSr / 31D, 2);
            // The scan-response section is hidden only when the scan-response total is exactly 0.
            if (sizeSr.Equals(0))
            {
                ScanResponseVisible = false;
            }
            else
            {
                ScanResponseVisible = true;
            }



        }
    }
}
