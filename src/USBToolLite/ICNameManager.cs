/*
 * Maps a firmware file name, or a pair of chip names, to one entry of a fixed list of chip names.
 * The file-name path lowercases the name without its extension and collects every list entry found
 * in it. It then runs hand-ordered special cases before falling back to the longest collected
 * entry. The pair path maps exact first and next chip names onto the combined entries. The
 * file-name path returns the empty string when nothing matches; the pair path returns the first
 * name unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace USBToolLite
{
    public class ICNameManager
    {
        /// <summary>
        /// Entries are matched case-insensitively as substrings of file names. An entry that
        /// contains another, as CX52650P contains CX52650, wins only through the length rule or an
        /// explicit branch in FindIcName. List order matters only for equal-length matches, where
        /// the earlier entry wins.
        /// </summary>
        public static string[] IC_ITEMs = { "BK3635",    // 蓝牙
            "BK3632-OTA",    // 蓝牙
            "CX53710",    // 蓝牙
            "CH305+n52810",  // 蓝牙 和 RF24
            "NRF52833",  // 蓝牙 和 RF24


            "NRF52840",  // 蓝牙 RF24 和 无线鼠标
            "CX52850",
            "CX52650N",
            "CX52650",
            "CX52650P",

            "CH305+cx52650ph",
            "CH305+n52840_8K",
            "CX53730",

            "CH305+n52820_8K",
            "CX52850P",
            "CX52850E",
            "CX52850F",
            "CH305+n52833_8K",


            "BS21x",
            "BS21x+PY32",
            "BS20",
            "BS20+CX53740",
            "CX53740",
            
            "CX52660",        // 蓝牙+SWM227
            "CX52860",        // 蓝牙+SWM227
            
            // 耳机协处理器
            "NRF54H20",
            "CX52660N4",
            "CX364+n54L15_8K",
            "CX364+n54L05_8K",
            "CX52760",
            "CX52760+SWM221",

            "SWM221",
            "SWM221EFlash",
            "CX52650Audio",
            "CX52760M" // CX52760 M版
        };

        public string FindIcName(string fileName)
        {
            // Holds every entry whose lowercase form occurs in the name; it is used only if none
            // of the special cases below returns first.
            List<string> listIC = new List<string>();
            fileName = Path.GetFileNameWithoutExtension(fileName).ToLower();
            for (int i = 0; i < IC_ITEMs.Length; i++)
            {
                if (fileName.Contains(IC_ITEMs[i].ToLower()))
                {
                    listIC.Add(IC_ITEMs[i]);
                }
            }

            #region MyRegionl
            // Branch order decides which name wins when several apply. Combined two-chip names and
            // suffixed variants are tested before their plain parts, e.g. cx52760m before cx52760,
            // since the plain name is a substring of the variant. Both ch305 and ch32 spellings
            // count for the CH305 combinations.
            if ((fileName.Contains("ch305") || fileName.Contains("ch32")) && fileName.Contains("cx52650ph"))
            {
                return "CH305+cx52650ph";
            }
            else if ((fileName.Contains("ch305") || fileName.Contains("ch32")) && fileName.Contains("52820") && fileName.Contains("8k"))
            {
                return "CH305+n52820_8K";
            }
            else if ((fileName.Contains("ch305") || fileName.Contains("ch32")) && fileName.Contains("52840") && fileName.Contains("8k"))
            {
                return "CH305+n52840_8K";
            }
            else if ((fileName.Contains("ch305") || fileName.Contains("ch32")) && fileName.Contains("52833") && fileName.Contains("8k"))
            {
                return "CH305+n52833_8K";
            }
            else if (fileName.Contains("bs21") && fileName.Contains("py32"))
            {
                return "BS21x+PY32";
            }
            else if (fileName.Contains("bs20") && fileName.Contains("cx53740"))
            {
                return "BS20+CX53740";
            }
            else if (fileName.Contains("bs20"))
            {
                return "BS20";
            }
            else if (fileName.Contains("cx53740"))
            {
                return "CX53740";
            }
            else if (fileName.Contains("nrf54l15") && fileName.Contains("cx364"))
            {
                return "CX364+n54L15_8K";
            }
            else if (fileName.Contains("nrf54l05") && fileName.Contains("cx364"))
            {
                return "CX364+n54L05_8K";
            }
            else if (fileName.Contains("cx52760") && fileName.Contains("swm221") && !fileName.Contains("swm221eflash"))
            {
                return "CX52760+SWM221";
            }
            else if (fileName.Contains("cx52760m"))
            {
                return "CX52760M";
            }
            else if (fileName.Contains("cx52760"))
            {
                return "CX52760";
            }
            else if (fileName.Contains("cx52650audio"))
            {
                return "CX52650Audio";
            }
            else if (listIC.Count > 0)
            {
                string strIC = listIC[0];
                for (int i = 1; i < listIC.Count; i++)
                {
                    if (strIC.Length < listIC[i].Length)
                    {
                        strIC = listIC[i];
                    }
                }
                return strIC;
            }
            else if ((fileName.Contains("ch305") || fileName.Contains("ch32")) && fileName.Contains("52810"))
            {
                return "CH305+n52810";
            }
            else if (fileName.Contains("bk3632") && fileName.Contains("ota"))
            {
                return "BK3632-OTA";
            }
            else
            {
                return "";
            }
            #endregion
        }

        /// <summary>
        /// Comparisons are case-sensitive. The CH32V305 and BS pairs need exact names, while the
        /// CX364 and CX52760 pairs only need substrings. BS20 maps to BS20+CX53740 with either
        /// PY32F040B or CX53740 as the next chip. Any other pair returns icName as given.
        /// </summary>
        public static string FindIcName(string icName, string nextIcName)
        {
            if (icName == "CH32V305" && nextIcName == "NRF52810")
            {
                icName = "CH305+n52810";
            }
            else if (icName == "CH32V305" && nextIcName == "NRF52840_8K")
            {
                icName = "CH305+n52840_8K";
            }
            else if (icName == "CH32V305" && nextIcName == "CX52650PH")
            {
                icName = "CH305+cx52650ph";
            }
            else if (icName == "CH32V305" && nextIcName == "NRF52820_8K")
            {
                icName = "CH305+n52820_8K";
            }
            else if (icName == "CH32V305" && nextIcName == "NRF52833_8K")
            {
                icName = "CH305+n52833_8K";
            }
            else if (icName == "BS21" && nextIcName == "PY32F040B")
            {
                icName = "BS21x+PY32";
            }
            else if (icName == "BS20" && (nextIcName == "PY32F040B" || nextIcName == "CX53740"))
            {
                icName = "BS20+CX53740";
            }
            else if (icName.Contains("CX364") && nextIcName.Contains("NRF54L15"))
            {
                icName = "CX364+n54L15_8K";
            }
            else if (icName.Contains("CX364") && nextIcName.Contains("NRF54L05"))
            {
                icName = "CX364+n54L05_8K";
            }
            else if (icName.Contains("CX52760") && nextIcName.Contains("SWM221"))
            {
                icName = "CX52760+SWM221";
            }
            return icName;
        }
    }
}
