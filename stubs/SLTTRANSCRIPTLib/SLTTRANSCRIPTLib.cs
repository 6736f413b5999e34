// Stand-in for the SLTTRANSCRIPTLib type library: the transcript manager that imports a transcript file into a
// case. Built into the SLTMain stand-in assembly. It copies the file into the case's transcript folder, conformed as
// the load options ask, and lists it in the case's SUM.XFT with its page layout (SLTMain.TranscriptTable).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using SLTMain;

namespace SLTTRANSCRIPTLib
{
    /// <summary>The transcript manager: LoadTranscript imports SourceTranscriptFilePath as DestinationTranscriptFilePath
    /// and sets Status (the codes LoadTranscript.aspx tells apart).</summary>
    public class TranscriptManagerClass
    {
        private const int Success = 9999;
        private const int DescriptionExists = 10000;
        private const int InvalidChar = 10002;
        private const int FileExists = 10003;
        private const int EmptyFile = 10004;
        private const int MissingFile = 10006;
        private const int CopyFailure = 10007;

        public string SourceTranscriptFilePath { get; set; }
        public string DestinationTranscriptFilePath { get; set; }
        public string CaseDirectory { get; set; }
        public string TranscriptDirectory { get; set; }
        public string TranscriptFormatFilePath { get; set; }
        public string TranscriptDescription { get; set; }
        // Conform: take the layout from the options below rather than the standard form (pages at form feeds).
        public bool UseConform { get; set; }
        public bool UseAmicus { get; set; }
        public bool UseFormFeeds { get; set; }
        public bool RemoveTimeStamps { get; set; }
        // The column the line numbers end in.
        public short LineNumber { get; set; }
        // The column the page number of the first line starts in (0: none), after PageNumberText.
        public short PageNumber { get; set; }
        public string PageNumberText { get; set; }
        public short SpacesAfterLineNumber { get; set; }
        public int Status { get; private set; }

        public void LoadTranscript()
        {
            Status = CopyFailure;
            string source = Local(SourceTranscriptFilePath);
            string destination = Local(DestinationTranscriptFilePath);
            List<string[]> transcripts = TranscriptTable.Read(CaseDirectory);
            if (!File.Exists(source))
                Status = MissingFile;
            else if (File.ReadAllText(source).Trim().Length == 0)
                Status = EmptyFile;
            else if (TranscriptDescription.IndexOfAny("@*|\\/[]?;:\"=+<>%".ToCharArray()) != -1)
                Status = InvalidChar;
            else if (transcripts.Exists(line => string.Equals(line[TranscriptTable.Description], TranscriptDescription, StringComparison.OrdinalIgnoreCase)))
                Status = DescriptionExists;
            else if (File.Exists(destination))
                Status = FileExists;
            else
            {
                string[] lines = File.ReadAllLines(source);
                if (UseConform && RemoveTimeStamps)
                    for (int i = 0; i < lines.Length; i++)
                        lines[i] = Regex.Replace(lines[i], @"^(\f?)\s*\d{1,2}:\d{2}(:\d{2})?\s", "$1");
                File.WriteAllText(destination, string.Join("\r\n", lines) + "\r\n");
                AddToTable(transcripts, Path.GetFileName(destination), Layout(lines));
                Status = Success;
            }
        }

        // lines per page|margin|first page|preface|preamble|header of the transcript's lines.
        private string Layout(string[] lines)
        {
            int margin = UseConform ? LineNumber : StandardMargin(lines);
            int linesPerPage = 0;
            if (UseConform && UseAmicus)
                linesPerPage = -1;
            else if (UseConform && !UseFormFeeds)
                foreach (string line in lines)
                    linesPerPage = Math.Max(linesPerPage, NumberAt(line, 0, margin));
            int firstPage = 1;
            if (UseConform && PageNumber > 0 && lines[0].Length >= PageNumber)
                firstPage = Math.Max(1, NumberAt(lines[0].Substring(PageNumber - 1), (PageNumberText ?? string.Empty).Length, int.MaxValue));
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|0|0|0", linesPerPage, margin, firstPage);
        }

        // The column the line number of the first numbered line ends in (a number, then text).
        private static int StandardMargin(string[] lines)
        {
            foreach (string line in lines)
            {
                Match number = Regex.Match(line, @"^\s*\d+\s+\S");
                if (number.Success)
                    return Regex.Match(line, @"^\s*\d+").Length;
            }
            return 0;
        }

        // The number the text holds from start on, in at most length characters; 0 if none.
        private static int NumberAt(string text, int start, int length)
        {
            if (text.Length <= start)
                return 0;
            Match number = Regex.Match(text.Substring(start, Math.Min(length, text.Length - start)), @"^\s*(\d+)");
            int value;
            return number.Success && int.TryParse(number.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        // Lists the transcript in SUM.XFT under its short (8.3) file name.
        private void AddToTable(List<string[]> transcripts, string fileName, string layout)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            string shortPart = ShortPart(name);
            string extension = ShortPart(Path.GetExtension(fileName));
            extension = extension.Length > 0 ? "." + extension.Substring(0, Math.Min(3, extension.Length)) : string.Empty;
            string shortName = shortPart + extension;
            bool fits = shortPart.Length <= 8 && shortPart == name.ToUpperInvariant();
            for (int n = 1; !fits || transcripts.Exists(line => line[TranscriptTable.ShortName] == shortName); n++)
            {
                shortName = shortPart.Substring(0, Math.Min(6, shortPart.Length)) + "~" + n.ToString(CultureInfo.InvariantCulture) + extension;
                fits = true;
            }

            string table = TranscriptTable.PathOf(CaseDirectory);
            string text = File.Exists(table) ? File.ReadAllText(table) : string.Empty;
            if (text.Length > 0 && !text.EndsWith("\n"))
                text += "\r\n";
            File.WriteAllText(table, text + fileName + "|" + shortName + "|" + TranscriptDescription + "|" + layout + "|\r\n");
        }

        private static string ShortPart(string name)
        {
            StringBuilder part = new StringBuilder();
            foreach (char c in name.ToUpperInvariant())
                if (char.IsLetterOrDigit(c))
                    part.Append(c);
            return part.ToString();
        }

        private static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
