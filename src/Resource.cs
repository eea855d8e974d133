/*
 * Holds the names of the configuration values and converts the deletion cost context between its
 * text form and the enum.
 */
using tercom.cmdline;

namespace TranslationMachine
{
    public class Resource
    {
        /// <summary>
        /// Names of the configuration values, from data file names to costs and feature switches.
        /// </summary>
        public static string[] Keys = new string[] { "DataFolderPath", "SourceFileName", "TargetFileName", "AlignmentFileName", "StopwordsFileName", "PostingsFileName", "LengthCutoff", "TranslatedWordDeletionCostContext", "MatchReward", "DeletionCost", "InsertionCost", "SubstitutionCost", "EnableIndexing", "EnableLengthHeuristic", "EnableTargetComparison", "PostEditedSourceFileName", "PostEditedTargetFileName", "IsExtraSpaceBetweenTranslatedWordsNeeded" };

        public static DeletionCostContextEnum GetDeletionCostContextEnumFromString(string deletionCostContext)
        {
            // Matching is exact and case-sensitive: only "Word" and "Character" convert, and
            // anything else, null included, throws a plain Exception with no message.
            switch (deletionCostContext)
            {
                case "Word":
                    return DeletionCostContextEnum.Word;
                case "Character":
                    return DeletionCostContextEnum.Character;
                default:
                    throw new System.Exception();
            }
        }

        public static string GetDeletionCostContextStringFromEnum(int deletionCostContext)
        {
            // Takes the enum as an int, so 0 gives "Word" and 1 gives "Character" in the enum's
            // declared order; any other value throws.
            switch (deletionCostContext)
            {
                case (int)DeletionCostContextEnum.Word:
                    return "Word";
                case (int)DeletionCostContextEnum.Character:
                    return "Character";
                default:
                    throw new System.Exception();
            }
        }
    }
}
