/*
 * Checks rules of the business-logic library in this process, with no running site. It covers how
 * transcript readers split text into pages and number them, and that an encrypted string comes
 * back only under the same passphrase. It also checks that an XPath-encoded value holding both
 * quote kinds still matches its node, and that INI settings written through one IniFile are read
 * back by a fresh one. Each test builds its own input in memory or in a temp file.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Midania.BusinessLogic;
using Xunit;

namespace WebBlaze.Tests
{
    // 007: the rules that the transcript, login and settings jobs rest on.
    public class BusinessLogicRuleTests
    {
        // Reads a transcript text with a reader of the given kind and lists each page as
        // "displayed page number: line texts".
        private static List<string> Pages(string text, int linesPerPage, int preface)
        {
            // The text becomes ASCII bytes in memory, so each call reads its own stream and leaves
            // no file behind.
            StreamReader stream = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(text)));
            // A lines-per-page of zero picks the form-feed reader and any other count the
            // fixed-count reader; the cast gives the conditional operator one common type for its
            // two branches.
            TranscriptReader reader = linesPerPage == 0
                ? (TranscriptReader)new TranscriptReaderFormFeed(stream, 1, preface, linesPerPage, 0, 0, 0)
                : new TranscriptReaderLinesPerPage(stream, 1, preface, linesPerPage, 0, 0, 0);
            // The page builder stays null until the first StartPage, so this loop relies on the
            // reader giving StartPage before any Line or EndPage.
            List<string> pages = new List<string>();
            StringBuilder page = null;
            TranscriptReader.ElementType type;
            do
            {
                // Each call moves the reader on by one element, and the page number and m_LineText
                // are read while they still describe it. At two lines per page over a to e, this
                // gives "1: a b", "2: c d" and a third page holding only e.
                type = reader.GetElementType();
                if (type == TranscriptReader.ElementType.StartPage)
                    page = new StringBuilder(reader.GetDispPageNumber() + ":");
                else if (type == TranscriptReader.ElementType.Line)
                    page.Append(' ').Append(reader.m_LineText);
                else if (type == TranscriptReader.ElementType.EndPage)
                    pages.Add(page.ToString());
            } while (type != TranscriptReader.ElementType.EndDocument);
            return pages;
        }

        [Fact]
        public void Transcript_pages_break_at_form_feeds_or_every_n_lines()
        {
            // The form feed sits on its own line and adds no Line element: page 1 ends "c" with no
            // trailing space, and page 2 starts with d.
            Assert.Equal(new[] { "1: a b c", "2: d e" }, Pages("a\r\nb\r\nc\r\n\f\r\nd\r\ne\r\n", 0, 0));
            Assert.Equal(new[] { "1: a b", "2: c d", "3: e" }, Pages("a\r\nb\r\nc\r\nd\r\ne\r\n", 2, 0));
        }

        [Fact]
        public void Transcript_preface_pages_are_numbered_in_roman_numerals()
        {
            // With one line per page and a preface of two, the first two pages are numbered i and
            // ii, and numbering restarts at 1, so line c lands on page 1.
            Assert.Equal(new[] { "i: a", "ii: b", "1: c" }, Pages("a\r\nb\r\nc\r\n", 1, 2));
        }

        [Fact]
        public void An_Amicus_page_whose_first_line_is_its_form_feed_and_line_number_alone_is_read()
        {
            StreamReader stream = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(" 1 a\r\n\f1\r\n 2 b\r\n")));
            TranscriptReader reader = new TranscriptReaderAmicus(stream, 1, 0, -1, 2, 0, 0);
            List<string> lines = new List<string>();
            TranscriptReader.ElementType type;
            do
            {
                type = reader.GetElementType();
                if (type == TranscriptReader.ElementType.Line)
                    lines.Add(reader.GetDispPageNumber() + ":" + reader.DisplayLineNumber + " " + reader.m_LineText);
            } while (type != TranscriptReader.ElementType.EndDocument);
            Assert.Equal(new[] { "1:1  1 a", "2:1 1", "2:2  2 b" }, lines);
        }

        [Fact]
        public void Crypto_decrypts_only_with_the_passphrase_it_was_encrypted_with()
        {
            Crypto crypto = new Crypto();
            // Encrypting and decrypting with the same passphrase must give back the exact text.
            string encrypted = crypto.EncryptString(@"pass\host\127.0.0.1", "secret pass");
            Assert.Equal(@"pass\host\127.0.0.1", crypto.DecryptString(encrypted, "secret pass"));
            // With a wrong passphrase, DecryptString may throw CryptographicException, which
            // SafeDecrypt turns into null, or it may return other text; either way the result must
            // differ from the plain text.
            Assert.NotEqual(@"pass\host\127.0.0.1", SafeDecrypt(crypto, encrypted, "other pass"));
        }

        private static string SafeDecrypt(Crypto crypto, string encrypted, string password)
        {
            try { return crypto.DecryptString(encrypted, password); }
            catch (System.Security.Cryptography.CryptographicException) { return null; }
        }

        [Fact]
        public void An_XPath_value_with_both_kinds_of_quotes_selects_the_node_that_holds_it()
        {
            XmlDocument document = new XmlDocument();
            // &quot; in the attribute decodes to a double quote, so the first row's value holds an
            // apostrophe and two double quotes.
            document.LoadXml("<Rows><Row value=\"Smith's &quot;final&quot; draft\" /><Row value=\"other\" /></Rows>");
            // An XPath 1.0 literal can't hold both quote kinds, so the encoded result is spliced
            // in whole, with no quotes added. Exactly one node must match, and the "other" row
            // must not.
            string value = new BusinessLogicBase().XPathEncodeAttribute("Smith's \"final\" draft");
            Assert.Equal(1, document.SelectNodes("/Rows/Row[@value=" + value + "]").Count);
        }

        [Fact]
        public void IniFile_reads_back_what_it_wrote_and_keeps_other_entries()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // The file starts with a [General] section, so the writes below must both add a new
            // section and change an entry already there.
            File.WriteAllText(path, "[General]\r\nCaseDir = C:\\Cases\r\n");
            try
            {
                IniFile ini = new IniFile(path);
                ini.WritePrivateProfileString("Settings", "RowsPerPage", "25");
                // Section and key are given in different case from the file. Reading back D:\Cases
                // under General/CaseDir shows they match without regard to case and that the entry
                // is replaced.
                ini.WritePrivateProfileString("general", "casedir", "D:\\Cases");

                // A second IniFile on the same path shows that the writes reached the file and are
                // not only held in the first object.
                IniFile again = new IniFile(path);
                Assert.Equal("25", again.GetPrivateProfileString("Settings", "RowsPerPage"));
                Assert.Equal("D:\\Cases", again.GetPrivateProfileString("General", "CaseDir"));
                // A key absent from its section returns the default that is passed in.
                Assert.Equal("none", again.GetPrivateProfileString("Settings", "Missing", "none"));
            }
            finally
            {
                // The temp file is removed even when an assertion fails.
                File.Delete(path);
            }
        }
    }
}
