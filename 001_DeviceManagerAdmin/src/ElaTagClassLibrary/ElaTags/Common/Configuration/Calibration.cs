using System.Collections.Generic;

namespace ElaTagClassLibrary.ElaTags.Common.Configuration
{
    /// <summary>
    /// Calibration of an EN12830 tag: enabled state and the polynomial value = sum of
    /// PolyCoef[i] * x ^ PolyExpo[i], NbPolyVal terms.
    /// </summary>
    public class Calibration
    {
        public int CalibEN { get; set; }
        public int NbPolyVal { get; set; }
        public List<double> PolyCoef { get; set; }
        public List<int> PolyExpo { get; set; }
    }
}
