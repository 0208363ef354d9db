/*
 * Edits up to three polynomial terms of the shared EN12830 calibration, each a coefficient and its
 * exponent, as text fields. The constructor fills the fields from DataService.DataloggerEn12830.
 * Saving parses every filled term first and only then replaces the calibration's lists and count,
 * so a bad entry leaves the calibration unchanged and the page open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using MvvmHelpers.Commands;

namespace DeviceManagerAdmin.ViewModel.Nfc.Datalogger
{
    /// <summary>
    /// Edits the calibration polynomial of DataService.DataloggerEn12830, which the data logger
    /// write carries: terms a, b and c, each a coefficient and its exponent.
    /// </summary>
    public class ConfigCoeffViewModel : ViewModelBase
    {
        private string coeff_A, coeff_B, coeff_C;
        private string expo_A, expo_B, expo_C;

        public ConfigCoeffViewModel()
        {
            Calibration calibration = DataService.getInstance().DataloggerEn12830;
            Coeff_A = coeff(calibration, 0);
            Coeff_B = coeff(calibration, 1);
            Coeff_C = coeff(calibration, 2);
            Expo_A = expo(calibration, 0);
            Expo_B = expo(calibration, 1);
            Expo_C = expo(calibration, 2);
        }

        private static string coeff(Calibration calibration, int i)
        {
            // Empty when the list is null or has fewer than i + 1 items, so a two-term polynomial
            // leaves C empty. Invariant culture, so 0.5 shows as "0.5" and parses back in
            // OnSave_Clicked.
            return calibration.PolyCoef != null && i < calibration.PolyCoef.Count ? calibration.PolyCoef[i].ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        private static string expo(Calibration calibration, int i)
        {
            // Same rule for exponents: a missing one shows as an empty field.
            return calibration.PolyExpo != null && i < calibration.PolyExpo.Count ? calibration.PolyExpo[i].ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// A term left empty is dropped; a term with a value that is no number (a decimal point or
        /// comma for the coefficient, an integer exponent) keeps the tag's polynomial and alerts.
        /// </summary>
        private async Task OnSave_Clicked()
        {
            var coefs = new List<double>();
            var expos = new List<int>();
            try
            {
                foreach (var (c, e) in new[] { (Coeff_A, Expo_A), (Coeff_B, Expo_B), (Coeff_C, Expo_C) })
                {
                    // Only a term with both fields blank is dropped, and dropping shifts the later
                    // terms: with A blank and B filled, B is saved first and shows as A on
                    // reopening.
                    if (string.IsNullOrWhiteSpace(c) && string.IsNullOrWhiteSpace(e))
                    {
                        continue;
                    }
                    // A comma is read as a point, so "1,5" gives 1.5. A term with only one field
                    // filled throws FormatException, because the blank one cannot be parsed.
                    coefs.Add(double.Parse((c ?? string.Empty).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture));
                    // NumberStyles.Integer allows surrounding spaces but no decimals, so "2.0"
                    // fails.
                    expos.Add(int.Parse(e ?? string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture));
                }
            }
            catch (FormatException)
            {
                await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_INCORRECT_PARAM"),
                    TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                return;
            }
            Calibration calibration = DataService.getInstance().DataloggerEn12830;
            // The count follows the kept terms: with A and C filled it is 2.
            calibration.NbPolyVal = coefs.Count;
            calibration.PolyCoef = coefs;
            calibration.PolyExpo = expos;
            // Reached only after every term parsed; the alert path above returns first and keeps
            // the page open.
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync();
        }

        public ICommand Save_Clicked => new AsyncCommand(OnSave_Clicked);

        public string Coeff_A { get => coeff_A; set => SetProperty(ref coeff_A, value); }
        public string Coeff_B { get => coeff_B; set => SetProperty(ref coeff_B, value); }
        public string Coeff_C { get => coeff_C; set => SetProperty(ref coeff_C, value); }
        public string Expo_A { get => expo_A; set => SetProperty(ref expo_A, value); }
        public string Expo_B { get => expo_B; set => SetProperty(ref expo_B, value); }
        public string Expo_C { get => expo_C; set => SetProperty(ref expo_C, value); }
    }
}
