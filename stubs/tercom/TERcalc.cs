// Stands in for the TER library (namespace tercom.cmdline), which no package registry serves.
// It keeps only what TranslationMachine calls: a word-level minimum edit alignment with no
// shifts, each substitution, deletion and insertion costing 1 and a match 0.
namespace tercom.cmdline
{
    public class TERalignment
    {
        /// <summary>
        /// One letter per edit step, in order: ' ' match, 'S' substitution, 'D' a reference word
        /// the hypothesis lacks, 'I' a hypothesis word the reference lacks.
        /// </summary>
        public char[] alignment;
    }

    public static class TERcalc
    {
        public static TERalignment TER(string hypothesis, string reference)
        {
            string[] hyp = hypothesis.Split(' ');
            string[] refWords = reference.Split(' ');

            int[,] cost = new int[hyp.Length + 1, refWords.Length + 1];
            for (int i = 0; i <= hyp.Length; i++)
                cost[i, 0] = i;
            for (int j = 0; j <= refWords.Length; j++)
                cost[0, j] = j;

            for (int i = 1; i <= hyp.Length; i++)
            {
                for (int j = 1; j <= refWords.Length; j++)
                {
                    int diagonal = cost[i - 1, j - 1] + (hyp[i - 1] == refWords[j - 1] ? 0 : 1);
                    cost[i, j] = System.Math.Min(diagonal, System.Math.Min(cost[i - 1, j], cost[i, j - 1]) + 1);
                }
            }

            // Back-trace from the end, preferring a match or substitution, then an insertion.
            var letters = new System.Collections.Generic.List<char>();
            int h = hyp.Length, r = refWords.Length;
            while (h > 0 || r > 0)
            {
                if (h > 0 && r > 0 && cost[h, r] == cost[h - 1, r - 1] + (hyp[h - 1] == refWords[r - 1] ? 0 : 1))
                {
                    letters.Add(hyp[h - 1] == refWords[r - 1] ? ' ' : 'S');
                    h--;
                    r--;
                }
                else if (h > 0 && cost[h, r] == cost[h - 1, r] + 1)
                {
                    letters.Add('I');
                    h--;
                }
                else
                {
                    letters.Add('D');
                    r--;
                }
            }
            letters.Reverse();

            return new TERalignment { alignment = letters.ToArray() };
        }
    }
}
