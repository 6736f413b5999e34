// Stand-in for the SLTMain COM library (the case server): the fuzzy vocabulary of a case database. The vocabulary of
// the OCR texts is the words of the OCR files of a table's rows, that of the transcripts the words of the case's
// transcript files (words: letters and digits, in lower case); a word of the vocabulary is like a word of the query
// when it differs from it in few enough letters (percent similar: 100 less the edits between the two words per 100
// letters of the longer one), or matches it when the word of the query has "*" or "?" wildcards.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using VELRONOR;

namespace SLTMain
{
    /// <summary>Gives the vocabulary of the OCR texts of a table and of the transcripts.</summary>
    internal class FuzzyVocabProviderFactory : IFuzzyVocabProviderFactory
    {
        private readonly DataSource m_Database;

        public FuzzyVocabProviderFactory(DataSource database)
        {
            m_Database = database;
        }

        public bool TableSupportsFuzzyVocab(VocabTypeEnum eType, string strTable)
        {
            return eType == VocabTypeEnum.VOC_OCR || eType == VocabTypeEnum.VOC_Transcripts;
        }

        // strTable: the table whose rows' OCR texts are read (null or empty: the default table).
        public IFuzzyVocabProvider GetFuzzyVocabProvider(VocabTypeEnum eType, string strTable)
        {
            List<string> files = new List<string>();
            if (eType == VocabTypeEnum.VOC_Transcripts)
            {
                string folder = Path.Combine(m_Database.DataDirectory, "TRAN");
                files.AddRange(Directory.Exists(folder) ? Directory.GetFiles(folder, "*.txt") : new string[0]);
            }
            else if (eType == VocabTypeEnum.VOC_OCR)
            {
                TableData table = m_Database.LoadTable(string.IsNullOrEmpty(strTable) ? m_Database.DefaultTableName : strTable);
                files.AddRange((table == null ? new List<TableRow>() : table.Rows).Where(r => r.Ocr.Length > 0).Select(r => m_Database.FullPath(r.Ocr)));
            }
            return new FuzzyVocabProvider(files.Where(File.Exists).Select(File.ReadAllText));
        }
    }

    /// <summary>The words of some texts, and the words like those of a query.</summary>
    internal class FuzzyVocabProvider : IFuzzyVocabProvider
    {
        private readonly SortedSet<string> m_Words = new SortedSet<string>(StringComparer.Ordinal);

        public FuzzyVocabProvider(IEnumerable<string> texts)
        {
            foreach (string text in texts)
            {
                foreach (Match word in Regex.Matches(text, @"[\p{L}\p{N}]+"))
                {
                    m_Words.Add(word.Value.ToLowerInvariant());
                }
            }
        }

        public IFuzzyMatchCriteria GetNewMatchCriteria() => new FuzzyMatchCriteria();
        public int GetNumberOfUniqueWords() => m_Words.Count;

        // One result per word of the query (AND, OR and NOT are no words), with its connector to the word before:
        // "&" (AND, the default) or "|" (OR); the first has none.
        public IFuzzyMatchResultsCollection GetMatches(IFuzzyMatchCriteria pMatchCriteria)
        {
            FuzzyMatchResultsCollection results = new FuzzyMatchResultsCollection();
            string connector = string.Empty;
            foreach (Match token in Regex.Matches(pMatchCriteria.MatchString ?? string.Empty, @"[\p{L}\p{N}*?]+"))
            {
                string word = token.Value.ToLowerInvariant();
                if (word == "and" || word == "or" || word == "not")
                {
                    connector = results.Count == 0 ? string.Empty : word == "or" ? "|" : "&";
                    continue;
                }
                results.Add(new FuzzyMatchResults(word, results.Count == 0 ? string.Empty : connector.Length == 0 ? "&" : connector,
                    m_Words.Where(w => IsLike(w, word, pMatchCriteria.MatchPercentage)).ToList()));
                connector = string.Empty;
            }
            return results;
        }

        private static bool IsLike(string word, string wanted, int percent)
        {
            if (wanted.IndexOf('*') >= 0 || wanted.IndexOf('?') >= 0)
            {
                return Regex.IsMatch(word, "^" + Regex.Escape(wanted).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
            }
            int longer = Math.Max(word.Length, wanted.Length);
            return 100 * (longer - Edits(word, wanted)) >= percent * longer;
        }

        // The least number of letters to insert, delete or change to turn one word into the other.
        private static int Edits(string a, string b)
        {
            int[] row = Enumerable.Range(0, b.Length + 1).ToArray();
            for (int i = 1; i <= a.Length; i++)
            {
                int diagonal = row[0];
                row[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int above = row[j];
                    row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
                    diagonal = above;
                }
            }
            return row[b.Length];
        }
    }

    internal class FuzzyMatchCriteria : IFuzzyMatchCriteria
    {
        public string MatchString { get; set; }
        public int MatchPercentage { get; set; }
    }

    internal class FuzzyMatchResults : IFuzzyMatchResults
    {
        public FuzzyMatchResults(string phrase, string connector, List<string> matches)
        {
            Phrase = phrase;
            Connector = connector;
            Matches = new StringIterator(matches);
        }

        public string Phrase { get; }
        public string Connector { get; }
        public IForwardOnlyStringIterator Matches { get; }
    }

    internal class FuzzyMatchResultsCollection : List<IFuzzyMatchResults>, IFuzzyMatchResultsCollection
    {
    }

    internal class StringIterator : IForwardOnlyStringIterator
    {
        private readonly List<string> m_Items;
        private int m_Next;

        public StringIterator(List<string> items)
        {
            m_Items = items;
        }

        public int Count => m_Items.Count;
        public void Reset() => m_Next = 0;
        public string GetNext() => m_Items[m_Next++];
        public bool Eof() => m_Next >= m_Items.Count;
    }
}
