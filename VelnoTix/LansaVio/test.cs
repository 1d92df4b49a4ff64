/*
 * Builds the symbol menu for this form from a fixed set of symbol fonts. Each font file is paired
 * with a regex character class, which is matched against one shared glyph string to pick out that
 * font's glyph characters in string order. For each font, three parallel lists are built (font
 * path, glyph character and image file name) and wrapped in one parent entity with a single child.
 * The finished list is handed to symbolMenu1. Image names depend on each font's position in the
 * list, so the order of entries matters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Text.RegularExpressions;
using Vellevia.Forms.LansaVioUI.SymbolUI;
namespace VelnoTix.LansaVio
{
    public partial class test : Form
    {
        public test()
        {
            // InitializeComponent must run first so that imageList1 and symbolMenu1 exist before
            // they are used below.
            InitializeComponent();
            GC.Collect();
            // Category index used as the image name prefix. It rises by one per entry of
            // listRegex, so the first font uses prefix 0.
            var imagePrefix = 0;
            // Candidate glyphs in matching order. A pattern can only select characters present
            // here, and each menu lists its glyphs in this string's order.
            string glyphChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz!#$%&()*";
            // Every font key begins with a backslash, so appending a key to this folder yields a
            // full file path.
            string url = Application.StartupPath + @"\Resources\font\katalabelfonts";
            // Keys are relative font paths and values are character classes without quantifiers,
            // so each match is exactly one character. For example, "[0-9A-G]" matches 0 through 9
            // and A through G, giving 17 glyphs. "[0-9A-Za-z!#$%&()]" matches every character of
            // glyphChars except "*", giving 69.
            var listRegex = new List<KeyValuePair<string, string>>() {
            new KeyValuePair<string, string> (@"\storage\LansaVio.ttf", "[0-9A-Za-z!#$%&()]"),
            new KeyValuePair<string, string> (@"\food\LansaVio.ttf", "[0-9A-G]"),
            new KeyValuePair<string, string> (@"\kitchen\LansaVio.ttf", "[0-9A-Z]"),
            new KeyValuePair<string, string> (@"\work\LansaVio.ttf", "[0-9A-Y]"),
            new KeyValuePair<string, string> (@"\study\LansaVio.ttf", "[0-9A-M]"),
            new KeyValuePair<string, string> (@"\travel\LansaVio.ttf", "[0-9A-L]"),
            new KeyValuePair<string, string> (@"\animal\LansaVio.ttf", "[0-9A-Za-k]"),
            new KeyValuePair<string, string> (@"\plant\LansaVio.ttf", "[0-9A-F]"),
            new KeyValuePair<string, string> (@"\arrow\LansaVio.ttf", "[0-7]"),
            new KeyValuePair<string, string> (@"\emoj\LansaVio.ttf", "[0-9A]"),
            new KeyValuePair<string, string> (@"\weather\LansaVio.ttf", "[0-9]"),
            new KeyValuePair<string, string> (@"\sports\LansaVio.ttf", "[0-8]"),
            new KeyValuePair<string, string> (@"\festival\LansaVio.ttf", "[0-9A-P]"),
            new KeyValuePair<string, string> (@"\character_role\LansaVio.ttf", "[0-9A-G]"),
            new KeyValuePair<string, string> (@"\greek\LansaVio.ttf", "[0-9A-N]"),
            new KeyValuePair<string, string> (@"\safety\LP Symbol.ttf", "[0-9A-Za-z!#$%]"),
            new KeyValuePair<string, string> (@"\room\LansaVio.ttf", "[0-9A-D]")};
            // Display names are looked up by font path, so each path here must be spelled exactly
            // as in listRegex.
            var listNames = new List<KeyValuePair<string, string>>() { new KeyValuePair<string,string>("收纳"  , @"\storage\LansaVio.ttf"),
        new KeyValuePair<string,string>("食物"              , @"\food\LansaVio.ttf"),
        new KeyValuePair<string,string>("厨房"              , @"\kitchen\LansaVio.ttf"),
        new KeyValuePair<string,string>("办公"              , @"\work\LansaVio.ttf"),
        new KeyValuePair<string,string>("学习"              , @"\study\LansaVio.ttf"),
        new KeyValuePair<string,string>("旅行"              , @"\travel\LansaVio.ttf"),
        new KeyValuePair<string,string>("动物"              , @"\animal\LansaVio.ttf"),
        new KeyValuePair<string,string>("植物"              , @"\plant\LansaVio.ttf"),
        new KeyValuePair<string,string>("箭头"              , @"\arrow\LansaVio.ttf"),
        new KeyValuePair<string,string>("表情"              , @"\emoj\LansaVio.ttf"),
        new KeyValuePair<string,string>("天气"              , @"\weather\LansaVio.ttf"),
        new KeyValuePair<string,string>("运动"              , @"\sports\LansaVio.ttf"),
        new KeyValuePair<string,string>("节日"              , @"\festival\LansaVio.ttf"),
        new KeyValuePair<string,string>("人物"              , @"\character_role\LansaVio.ttf"),
        new KeyValuePair<string,string>("希腊字体"              , @"\greek\LansaVio.ttf"),
        new KeyValuePair<string,string>("安全"              , @"\safety\LP Symbol.ttf"),
        new KeyValuePair<string,string>("房间"              , @"\room\LansaVio.ttf")};

            List<SymbolItemEntity> data = new List<SymbolItemEntity>();
            foreach (var item in listRegex)
            {
                Regex categoryPattern = new Regex(item.Value);
                MatchCollection matches = categoryPattern.Matches(glyphChars);
                var fontPaths = new List<object>();
                var glyphs = new List<object>();
                var imagelist = new List<string>();

                // Numbering starts at 1 to match the image names. For example, arrow is the ninth
                // entry, so imagePrefix is 8, and "[0-7]" yields "8-1.png" to "8-8.png".
                int i = 1;
                // Font path, glyph and image name are added together on each match, which keeps
                // the three lists index-aligned.
                foreach (Match match in matches)
                {
                    fontPaths.Add(url + item.Key);
                    glyphs.Add(match.ToString());
                    imagelist.Add(imagePrefix.ToString() + "-" + i.ToString() + ".png");
                    i++;
                }
                imagePrefix++;
                // Text comes from the first listNames entry whose path equals the key. If none
                // matches, FirstOrDefault returns a default pair and Text is null. DataSource
                // holds the glyph count.
                var entity = new SymbolItemEntity
                {
                    Key = item.Key,
                    Text = listNames.Where(x => x.Value.Equals(item.Key)).FirstOrDefault().Key,
                    DataSource = glyphs.Count()
                };
                // The single child carries the whole glyph set for the category together with the
                // shared image list.
                entity.Childrens = new List<SymbolItemEntity>();
                entity.Childrens.Add(new SymbolItemEntity
                {
                    imageKey = imagelist,
                    tag = fontPaths,
                    m_text = glyphs,
                    imageList = imageList1
                });
                data.Add(entity);

            }
            // Assigning the finished list hands all categories to the menu at once.
            this.symbolMenu1.DataSource = data;
        }
    }
}
