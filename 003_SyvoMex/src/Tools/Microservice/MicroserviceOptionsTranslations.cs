/*
 * Converts lists of eMicroserviceOptions to and from one string of their numeric values separated
 * by semicolons. translateOptions and translateOption write that text. getOptions splits it and
 * maps each number back with translateFromUint, so a round trip keeps order and duplicates for the
 * five values translateFromUint recognises.
 */
using System.Collections.Generic;

namespace SyvoMex.Tools.Microservice
{
    public class MicroserviceOptionsTranslations
    {
        public static readonly char SEP_OPT = ';';

        /// <summary>
        /// Gives the enum's underlying number as text, the same token that translateOptions writes
        /// for each element.
        /// </summary>
        public static string translateOption(eMicroserviceOptions option)
        {
            return ((uint)option).ToString();
        }

        public static string translateOptions(List<eMicroserviceOptions> options)
        {
            string toret = string.Empty;
            foreach (eMicroserviceOptions option in options)
            {
                // The text of a number is never empty, so this branch only runs for the first
                // element, which gets no leading separator. An empty list returns an empty string.
                if (toret.Equals(string.Empty))
                {
                    toret = ((uint)option).ToString();
                }
                else
                {
                    toret += string.Format("{0}{1}", SEP_OPT, ((uint)option).ToString());
                }
            }

            return toret;
        }

        /// <summary>
        /// Any number that matches none of the five checked values becomes none, so unknown options
        /// are kept as none rather than dropped.
        /// </summary>
        public static eMicroserviceOptions translateFromUint(uint ui)
        {
            if ((uint)eMicroserviceOptions.all == ui)
            {
                return eMicroserviceOptions.all;
            }

            if ((uint)eMicroserviceOptions.bluetooth == ui)
            {
                return eMicroserviceOptions.bluetooth;
            }

            if ((uint)eMicroserviceOptions.wirepas == ui)
            {
                return eMicroserviceOptions.wirepas;
            }

            if ((uint)eMicroserviceOptions.quuppa == ui)
            {
                return eMicroserviceOptions.quuppa;
            }

            if ((uint)eMicroserviceOptions.lora == ui)
            {
                return eMicroserviceOptions.lora;
            }

            return eMicroserviceOptions.none;
        }

        public static List<eMicroserviceOptions> getOptions(string formattedOptions)
        {
            string[] splitOptions = formattedOptions.Split(SEP_OPT);
            List<eMicroserviceOptions> toret = new List<eMicroserviceOptions>();

            foreach (string sOption in splitOptions)
            {
                uint uiOption = 0;
                // Pieces that are not unsigned integers are skipped rather than mapped to none,
                // such as the single empty piece that Split returns for an empty input.
                if (uint.TryParse(sOption, out uiOption))
                {
                    toret.Add(translateFromUint(uiOption));
                }
            }

            return toret;
        }

    }
}
