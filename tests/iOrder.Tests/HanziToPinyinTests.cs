using System.Text.RegularExpressions;
using iOrder.Core;
using Xunit;

namespace iOrder.Tests
{
    public class HanziToPinyinTests
    {
        [Fact]
        public void PinyinGivesTheLetterIndexItsFirstLetterAndTheSearchItsText()
        {
            Assert.Equal("WeiXin", HanziToPinyin.ToPinYin("微信"));
            Assert.Equal("QQKongJian 2013", HanziToPinyin.ToPinYin("QQ空间 2013"));
            Assert.Equal("Visual Studio #", HanziToPinyin.ToPinYin("Visual Studio #"));

            // Label_MouseDown takes the first letter, tbSearch_TextChanged searches the lower-cased text
            string pinyin = HanziToPinyin.ToPinYin("腾讯视频");
            Assert.Equal("T", Regex.Match(pinyin.Trim(), @"\b.{1}").Groups[0].ToString());
            Assert.Contains("shipin", pinyin.ToLower());
        }

        [Fact]
        public void TheTableSpansGB2312LevelOneAndLeavesOtherCharactersAsTheyAre()
        {
            // 啊 and 座 are the first and last characters of level 1, 亍 the first of level 2
            Assert.Equal("AZuo", HanziToPinyin.ToPinYin("啊座"));
            Assert.Equal("LvLveNvNve", HanziToPinyin.ToPinYin("驴略女虐"));
            Assert.Equal("亍", HanziToPinyin.ToPinYin("亍"));
        }
    }
}
