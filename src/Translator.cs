/*
 * Keeps a translation memory of source lines, their translations and their word alignments, and
 * finds the memory entries closest to a test sentence using TER edit alignments. LoadData reads
 * every file into dictionaries keyed by 1-based line number, so the source, target and alignment
 * files must line up line for line. When indexing is on, GetTranslation narrows the candidates
 * through the postings index. It then puts exact post-edited matches first, keeps the best-scoring
 * candidates in a sorted list, and copies each source word's edit letter onto the aligned target
 * words. The topMatches list is instance state cleared on every call, so calls on one instance
 * must not overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using tercom.cmdline;

namespace TranslationMachine
{
    /// <summary>
    /// Chooses whether target reranking counts each word once or weighs it by its character length.
    /// </summary>
    public enum DeletionCostContextEnum
    {
        Word,
        Character
    }

    /// <summary>
    /// One candidate translation; each mapping holds one edit letter per word of its sentence, and
    /// a space means the word matched.
    /// </summary>
    public struct TranslationResult
    {
        public string SourceLanguageSentence;
        public string DestinationLanguageSentence;

        public char[] SourceSentenceMapping;
        public char[] DestinationSentenceMapping;
    }

    /// <summary>
    /// SentenceId is a memory line number during the search, but an index into the result list
    /// during target reranking.
    /// </summary>
    public struct Score
    {
        public int SentenceId;
        public double SentenceMatchScore;
    }

    public class Translator
    {
        // translation memory strings
        private Dictionary<int, string> srcTrngData = null;
        /// <summary>
        /// Word count of each trimmed line, split on single spaces. It is used only by the length
        /// heuristic.
        /// </summary>
        private Dictionary<int, int> srcTrngDataLength = null;
        private Dictionary<int, string> destTrngData = null;
        /// <summary>
        /// Each value is a line of space-separated source-target index pairs, which GetAlignment
        /// parses.
        /// </summary>
        private Dictionary<int, string> alignmentData = null;
        // used for indexing
        private Dictionary<string, List<int>> postings = null;
        // post edited file
        private Dictionary<int, string> postEditedSrcData = null;
        private Dictionary<int, string> postEditedTranslatedData = null;

        /// <summary>
        /// Kept in ascending score order, lower meaning closer, and holds at most topMatchThreshold
        /// entries during a call.
        /// </summary>
        private List<Score> topMatches = new List<Score>();

        #region Configuration parameters

        /// <summary>
        /// The fraction of the test sentence's word count that a candidate must reach when the
        /// length heuristic is on.
        /// </summary>
        private double LengthCutoff = 1; // [0 1]
        private DeletionCostContextEnum DeletionCostContext;
        private string PostingsFile = string.Empty;
        private bool isIndexingEnabled;
        private bool isLengthHeuristicEnabled;
        private bool isTargetSentenceComparisonEnabled;
        private int topMatchesCount;

        #endregion

        /// <summary>
        /// These defaults hold only until LoadData overwrites them.
        /// </summary>
        private double del_cost = 0.5;
        private double ins_cost = 1.0;
        private double sub_cost = 1.5;
        private double match_reward = 2.0;

        public void LoadData(string srcFile, string destFile, string alignmentFile, string postingsFile, double lengthCutoff,
            bool isIndexingEnabled, bool isLengthHeuristicEnabled, bool isTargetComparisonEnabled, DeletionCostContextEnum delCostContext,
            double match_reward, double ins_cost, double del_cost, double sub_cost, int topMatchesCount, string postEditedSourceFile, string postEditedTranslatedFile)
        {
            this.topMatchesCount = topMatchesCount;
            this.isIndexingEnabled = isIndexingEnabled;
            this.isLengthHeuristicEnabled = isLengthHeuristicEnabled;
            this.isTargetSentenceComparisonEnabled = isTargetComparisonEnabled;

            this.del_cost = del_cost;
            this.ins_cost = ins_cost;
            this.sub_cost = sub_cost;
            this.match_reward = match_reward;

            this.LengthCutoff = lengthCutoff;
            this.DeletionCostContext = delCostContext;

            srcTrngData = new Dictionary<int, string>();
            srcTrngDataLength = new Dictionary<int, int>();

            // The source file is read here instead of through GetData because each line's word
            // count is stored as well; keys start at 1.
            StreamReader sr = new StreamReader(srcFile);
            string str = sr.ReadLine();
            int num = 1;
            while (str != null)
            {
                srcTrngData.Add(num, str.Trim());
                // Splitting on single spaces means a double space counts as an extra empty word.
                srcTrngDataLength.Add(num, str.Trim().Split(' ').Length);
                str = sr.ReadLine();
                num++;
            }
            sr.Close();

            destTrngData = GetData(destFile);
            alignmentData = GetData(alignmentFile);

            // A missing post-edited file leaves an empty dictionary, so no exact matches are
            // found.
            postEditedSrcData = new Dictionary<int, string>();
            if (File.Exists(postEditedSourceFile))
            {
                postEditedSrcData = GetData(postEditedSourceFile);
            }

            postEditedTranslatedData = new Dictionary<int, string>();
            if (File.Exists(postEditedTranslatedFile))
            {
                postEditedTranslatedData = GetData(postEditedTranslatedFile);
            }

            this.PostingsFile = postingsFile;
            LoadPostings();
        }

        private Dictionary<int, string> GetData(string filename)
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();

            StreamReader sr = new StreamReader(filename);
            string str = sr.ReadLine();
            int num = 1;
            while (str != null)
            {
                // Lines are trimmed and keyed from 1, the same numbering the source lines use.
                dict.Add(num, str.Trim());
                str = sr.ReadLine();
                num++;
            }
            sr.Close();

            return dict;
        }

        public void LoadPostings()
        {
            // Without the file, postings keeps its previous value, which is null before the first
            // successful load; GetTranslation with indexing on needs it loaded.
            if (File.Exists(PostingsFile))
            {
                postings = new Dictionary<string, List<int>>();
                StreamReader sr = new StreamReader(PostingsFile);
                try
                {
                    string str = sr.ReadLine();
                    while (str != null)
                    {
                        // Each line is a token, a colon and |-separated line numbers, so "cat:
                        // 3|17|42" maps cat to [3, 17, 42]; a line without a colon throws, numbers
                        // that fail to parse are skipped, and a repeated token throws on Add.
                        var token = str.Split(':')[0];

                        List<int> lst = new List<int>();
                        var numbers = str.Split(':')[1].Trim().Split('|');
                        foreach (string id in numbers)
                        {
                            int sentenceId;
                            if (int.TryParse(id, out sentenceId))
                                lst.Add(sentenceId);
                        }

                        postings.Add(token, lst);
                        str = sr.ReadLine();
                    }
                }
                finally
                {
                    sr.Close();
                }
            }
        }

        public List<TranslationResult> GetTranslation(string testSentence)
        {
            Dictionary<int, string> dictTmpSrcData = new Dictionary<int, string>();

            if (isIndexingEnabled)
            {
                // Each test word, lowercased, pulls in every memory line listed for it, so indexed
                // tokens match only if they are stored in lowercase; words missing from the index
                // add nothing.
                string[] tokens = testSentence.Split(' ');
                List<int> maps = new List<int>();

                foreach (string token in tokens)
                {
                    if (postings.Keys.Contains(token.ToLower()))
                    {
                        maps.AddRange(postings[token.ToLower()]);
                    }
                }

                foreach (int id in maps)
                {
                    // Lines listed under several test words are kept once, and an id missing from
                    // the source data throws.
                    if (!dictTmpSrcData.Keys.Contains(id))
                    {
                        dictTmpSrcData.Add(id, srcTrngData[id]);
                    }
                }
            }
            else
            {
                // Without indexing, every memory line is a candidate.
                dictTmpSrcData = srcTrngData;
            }

            return GetTranslation(dictTmpSrcData, testSentence);
        }

        public List<TranslationResult> GetTranslation(Dictionary<int, string> srcTrngData, string testSentence)
        {
            // The minimum candidate word count for the length heuristic, truncated: 10 test words
            // with a cutoff of 0.75 give 7.
            int length = (int)(testSentence.Split(' ').Length * LengthCutoff);
            topMatches.Clear();

            List<TranslationResult> finalTranslation = new List<TranslationResult>();
            List<int> matchedPostEditedSentenceIds = GetMatchesFromPostEditedSentences(testSentence);

            foreach (int sId in matchedPostEditedSentenceIds)
            {
                finalTranslation.Add(GetTranslationResultForPostEditMatch(sId));
            }

            // Exact post-edited matches use up result slots: with topMatchesCount 5 and two such
            // matches, only 3 memory matches are kept, and at 0 or below the search loop stops at
            // once.
            var topMatchThreshold = topMatchesCount - finalTranslation.Count();

            foreach (int sourceId in srcTrngData.Keys)
            {
                if (topMatchThreshold <= 0)
                    break;

                if (isLengthHeuristicEnabled)
                {
                    // Candidates shorter than the minimum are skipped before any TER is computed.
                    if (srcTrngDataLength[sourceId] < length)
                        continue;
                }

                TERalignment ter = TERcalc.TER(testSentence, srcTrngData[sourceId]);
                Score score = new Score();
                score.SentenceId = sourceId;
                score.SentenceMatchScore = GetScore(ter.alignment);
                // When the list is full, a candidate enters only if it scores strictly below the
                // current worst, which is dropped. For example, the list [-4, -2, 1] with a new
                // score of -3 drops 1, the scan leaves loc at 1, and the list becomes [-4, -3,
                // -2].
                if (topMatches.Count >= topMatchThreshold)
                {
                    if (score.SentenceMatchScore < topMatches[topMatchThreshold - 1].SentenceMatchScore)
                    {
                        int loc = topMatchThreshold - 1;
                        topMatches.RemoveAt(topMatchThreshold - 1);
                        for (int j = topMatchThreshold - 2; j >= 0; j--)
                        {
                            if (score.SentenceMatchScore < topMatches[j].SentenceMatchScore)
                                loc = j;
                        }
                        topMatches.Insert(loc, score);
                    }
                }
                else
                {
                    // Until the list is full, each candidate goes in at its sorted place; the
                    // downward scan stops at the first higher score, so equal scores keep earlier
                    // candidates ahead.
                    int loc = topMatches.Count;
                    for (int j = topMatches.Count - 1; j >= 0; j--)
                    {
                        if (score.SentenceMatchScore < topMatches[j].SentenceMatchScore)
                            loc = j;
                    }
                    topMatches.Insert(loc, score);
                }
            }

            List<TranslationResult> resultSet = new List<TranslationResult>();

            for (int k = 0; k < topMatches.Count; k++)
            {
                string sourceSentence = srcTrngData[topMatches[k].SentenceId];
                string[] sourceSentenceTokens = sourceSentence.Split(' ');

                string destSentence = destTrngData[topMatches[k].SentenceId];

                string alignment = alignmentData[topMatches[k].SentenceId];
                Dictionary<int, List<int>> map = GetAlignment(alignment);

                string[] destTokens = destSentence.Split(' ');
                char[] tMappings = new char[destTokens.Length];
                // TER is computed again for the kept matches because only their scores were
                // stored.
                TERalignment sTER = TERcalc.TER(testSentence, sourceSentence);

                char[] sourceMappings = new char[sourceSentenceTokens.Length];
                int j = 0;
                // Dropping the 'I' entries leaves one letter per source word in order; the code
                // relies on that count equaling the source word count.
                for (int l = 0; l < sTER.alignment.Length; l++)
                {
                    if (sTER.alignment[l] != 'I')
                    {
                        sourceMappings[j] = sTER.alignment[l];
                        j++;
                    }
                }

                // Target words start as matched, and only words aligned to an edited source word
                // get a letter.
                for (int t = 0; t < destTokens.Length; t++)
                {
                    tMappings[t] = ' ';
                }

                // Alignment indices are 1-based, hence the -1. With pairs "1-2 2-1 2-3" and source
                // letters "S ", target word 2 becomes S while words 1 and 3 stay matched; if two
                // edited source words share a target word, the key enumerated later wins.
                foreach (int key in map.Keys)
                {
                    if (sourceMappings[key - 1] != ' ')
                    {
                        char tempLetter = sourceMappings[key - 1];
                        for (int in_t = 0; in_t < map[key].Count; in_t++)
                        {
                            tMappings[map[key][in_t] - 1] = tempLetter;
                        }
                    }
                }

                TranslationResult result = new TranslationResult();
                result.SourceLanguageSentence = sourceSentence;
                result.DestinationLanguageSentence = destSentence;
                result.SourceSentenceMapping = sourceMappings;
                result.DestinationSentenceMapping = tMappings;

                resultSet.Add(result);
            }

            // Target reranking reorders only the memory matches, and the post-edited matches stay
            // first.
            if (isTargetSentenceComparisonEnabled)
                resultSet = GetTranslationAfterApplyingTargetDeletionCost(resultSet);

            finalTranslation.AddRange(resultSet);
            return finalTranslation;
        }

        /// <summary>
        /// All-space mappings make post-edited sentences render untagged; the translated
        /// post-edited file must have the same line number as the matched source line, or the
        /// lookup throws.
        /// </summary>
        private TranslationResult GetTranslationResultForPostEditMatch(int sId)
        {
            TranslationResult result = new TranslationResult();
            result.SourceLanguageSentence = postEditedSrcData[sId];
            result.DestinationLanguageSentence = postEditedTranslatedData[sId];

            int sourceLength = result.SourceLanguageSentence.Split(' ').Count();
            int destLength = result.DestinationLanguageSentence.Split(' ').Count();

            char[] dummySMappings = new char[sourceLength];
            char[] dummyDMappings = new char[destLength];

            for (int i = 0; i < sourceLength; i++)
            {
                dummySMappings[i] = ' ';
            }
            for (int i = 0; i < destLength; i++)
            {
                dummyDMappings[i] = ' ';
            }

            result.SourceSentenceMapping = dummySMappings;
            result.DestinationSentenceMapping = dummyDMappings;

            return result;
        }

        private List<int> GetMatchesFromPostEditedSentences(string testSentence)
        {
            List<int> retList = new List<int>();

            foreach (int sId in postEditedSrcData.Keys)
            {
                // Both sides are trimmed and compared exactly, case included; every equal line is
                // returned, so duplicated post-edited lines give duplicate results.
                if (testSentence.Trim().Equals(postEditedSrcData[sId].Trim()))
                {
                    retList.Add(sId);
                }
            }

            return retList;
        }

        private List<TranslationResult> GetTranslationAfterApplyingTargetDeletionCost(List<TranslationResult> trResult)
        {
            // Reranks results by how much of each target sentence matched: matched words earn
            // match_reward, deleted or substituted words cost del_cost, other letters cost
            // nothing, and lower totals come first.
            List<TranslationResult> retList = new List<TranslationResult>();
            Score[] scoreSet = new Score[trResult.Count()];

            switch (DeletionCostContext)
            {
                // Character mode weighs each word by its length: the target "ab cde" with letters
                // ' ' and 'D', match_reward 2 and del_cost 0.5 scores -2*2 + 3*0.5 = -2.5.
                case DeletionCostContextEnum.Character:
                    for (int i = 0; i < trResult.Count(); i++)
                    {
                        double score = 0;
                        string[] destWords = trResult[i].DestinationLanguageSentence.Split(' ');
                        for (int j = 0; j < trResult[i].DestinationSentenceMapping.Length; j++)
                        {
                            char letter = trResult[i].DestinationSentenceMapping[j];
                            switch (Char.ToUpper(letter))
                            {
                                case ' ':     // match
                                    score += -match_reward * destWords[j].Length;
                                    break;
                                case 'D':     // deletion
                                    score += destWords[j].Length * del_cost;
                                    break;
                                case 'I':     // insertion
                                    score += 0;
                                    break;
                                case 'S':     // substitution
                                    score += destWords[j].Length * del_cost;
                                    break;
                                default:
                                    score += 0;
                                    break;
                            }
                        }
                        scoreSet[i].SentenceMatchScore = score;
                        scoreSet[i].SentenceId = i;
                    }
                    break;
                // Word mode counts each word once: letters ' ', 'D', ' ', 'S' with the same costs
                // give -2 + 0.5 - 2 + 0.5 = -3.
                case DeletionCostContextEnum.Word:
                    for (int i = 0; i < trResult.Count(); i++)
                    {
                        double score = 0;
                        string[] destWords = trResult[i].DestinationLanguageSentence.Split(' ');
                        for (int j = 0; j < trResult[i].DestinationSentenceMapping.Length; j++)
                        {
                            char letter = trResult[i].DestinationSentenceMapping[j];
                            switch (Char.ToUpper(letter))
                            {
                                case ' ':     // match
                                    score += -match_reward;
                                    break;
                                case 'D':     // deletion
                                    score += del_cost;
                                    break;
                                case 'I':     // insertion
                                    score += 0;
                                    break;
                                case 'S':     // substitution
                                    score += del_cost;
                                    break;
                                default:
                                    score += 0;
                                    break;
                            }
                        }
                        scoreSet[i].SentenceMatchScore = score;
                        scoreSet[i].SentenceId = i;
                    }
                    break;
            }

            // A selection sort on scores: each pass finds the lowest remaining score, adds the
            // result its SentenceId points to, and swaps that score into place; strict < picks the
            // first of equal scores within a pass.
            for (int i = 0; i < trResult.Count(); i++)
            {
                int minIdx = i;
                for (int j = i + 1; j < trResult.Count(); j++)
                {
                    if (scoreSet[j].SentenceMatchScore < scoreSet[minIdx].SentenceMatchScore)
                    {
                        minIdx = j;
                    }
                }

                retList.Add(trResult[scoreSet[minIdx].SentenceId]);
                Score temp = scoreSet[i];
                scoreSet[i] = scoreSet[minIdx];
                scoreSet[minIdx] = temp;
            }

            return retList;
        }

        private double GetScore(char[] alignment)
        {
            // Sums the per-letter costs of a TER alignment, case-insensitively. With match_reward
            // 2, del_cost 0.5, sub_cost 1.5 and ins_cost 1, the letters ' ', 'D', 'S', 'I' give -2
            // + 0.5 + 1.5 + 1 = 1, and any other letter adds nothing.
            double score = 0;

            foreach (char letter in alignment)
            {
                switch (Char.ToUpper(letter))
                {
                    case ' ':     // match
                        score += -match_reward;
                        break;
                    case 'D':     // deletion
                        score += del_cost;
                        break;
                    case 'I':     // insertion
                        score += ins_cost;
                        break;
                    case 'S':     // substitution
                        score += sub_cost;
                        break;
                    default:
                        score += 0;
                        break;
                }
            }
            return score;
        }

        private Dictionary<int, List<int>> GetAlignment(string alignment)
        {
            Dictionary<int, List<int>> result = new Dictionary<int, List<int>>();

            // Pairs are space-separated source-target indices, so "1-2 2-1 2-3" gives {1: [2], 2:
            // [1, 3]}; a pair with 0 on either side is skipped, while a blank line or a pair
            // without a dash throws.
            string[] parts = alignment.Trim().Split(' ');
            foreach (string part in parts)
            {
                string[] sArray = part.Split('-');
                int sourceIndex = int.Parse(sArray[0]);
                int targetIndex = int.Parse(sArray[1]);

                if (sourceIndex == 0 || targetIndex == 0)
                    continue;

                if (result.ContainsKey(sourceIndex))
                {
                    result[sourceIndex].Add(targetIndex);
                }
                else
                {
                    List<int> tmpLst = new List<int>();
                    tmpLst.Add(targetIndex);
                    result.Add(sourceIndex, tmpLst);
                }
            }

            return result;
        }
    }
}
