using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui;
using ElaTagClassLibrary.ElaTags.CustomFrames.Wrapper;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Factories.CustomFrame
{
    /// <summary>
    /// Rows of MainCustomFramePage for a custom frame: a heading row (Title set) before each part,
    /// then one tile per field. A block tile carries the bytes its AD structure takes in its 31-byte
    /// frame, AdvSize in the advertising, SrSize in the scan response; the flags take 3 advertising
    /// bytes (length, type 01, value) unless they are 0.
    /// </summary>
    public class FactoryCustomFrame
    {
        private const int FLAGS_SIZE = 3;
        // ela_light_blue and ela_green of Colors.xaml, as the page's two frame headers.
        private static readonly Color ADV_COLOR = Color.FromHex("#006FE0");
        private static readonly Color SR_COLOR = Color.FromHex("#31B899");
        private static FactoryCustomFrame instance;

        public static FactoryCustomFrame getInstance()
        {
            if (instance == null)
            {
                instance = new FactoryCustomFrame();
            }
            return instance;
        }

        public ObservableCollection<CustomFrameUi> toList(Framecustom frame)
        {
            var list = new ObservableCollection<CustomFrameUi>
            {
                new CustomFrameUi { Title = CustomFrameText.getAssociatedTitle(eCategoryCf.GENERAL_CONFIG), FrameElement = eCategoryCf.GENERAL_CONFIG },
                tile(eCategoryCf.PRESCENCE, CustomFrameText.getPresenceAssociated(frame.presence), CustomFrameText.getAdvFrameAssociated(0), "\uF0C1", ADV_COLOR),
                tile(eCategoryCf.GENERAL_CONFIG, CustomFrameText.getAdvTypeAssociated(frame.advType), CustomFrameText.getAdvFrameAssociated(1), "\uF05A", ADV_COLOR)
            };
            var flags = tile(eCategoryCf.GENERAL_CONFIG, CustomFrameText.getAdvFlagsAssociated(frame.flags), CustomFrameText.getAdvFrameAssociated(2), "\uF05A", ADV_COLOR);
            flags.AdvSize = frame.flags != 0 ? FLAGS_SIZE : 0;
            list.Add(flags);
            addBlocks(list, frame.advertising, false);
            addBlocks(list, frame.scanResponse, true);
            return list;
        }

        /// <summary>
        /// Blocks are numbered from 1 in their frame; a tile names the block's type, then its data
        /// codes (sensor codes, else block data codes).
        /// </summary>
        private static void addBlocks(ObservableCollection<CustomFrameUi> list, List<FramecustomBlock> blocks, bool scanResponse)
        {
            if (blocks.Count == 0)
            {
                return;
            }
            list.Add(new CustomFrameUi
            {
                Title = TranslateExtension.GetLangRessource(scanResponse ? "CF_SCAN_RESPONSE" : "CF_TITLE_BLOCK"),
                FrameElement = scanResponse ? eCategoryCf.SCAN_RESPONSE : eCategoryCf.BLOCK_DATA
            });
            for (int i = 0; i < blocks.Count; i++)
            {
                var row = tile(scanResponse ? eCategoryCf.BLOCK_SCAN_RESPONSE : eCategoryCf.BLOCK_DATA,
                    CustomFrameText.getAssociatedTitle(eCategoryCf.BLOCK_DATA, i + 1) + CustomFrameText.getBlockTypeAssociated(blocks[i].type),
                    string.Join(", ", blocks[i].data.Select(dataName)),
                    scanResponse ? "\uF35D" : "\uF1EB", scanResponse ? SR_COLOR : ADV_COLOR);
                if (scanResponse)
                {
                    row.SrSize = blocks[i].size;
                }
                else
                {
                    row.AdvSize = blocks[i].size;
                }
                list.Add(row);
            }
        }

        private static string dataName(int code)
        {
            string name = CustomFrameText.getDataSensorAssociated(code);
            return name == TranslateExtension.GetLangRessource("UNKNOWN") ? CustomFrameText.getBlockDataAssociated(code) : name;
        }

        private static CustomFrameUi tile(eCategoryCf element, string value, string details, string icon, Color color)
        {
            return new CustomFrameUi { FrameElement = element, Value = value, Details = details, Icon = icon, ColorFrame = color };
        }
    }
}
