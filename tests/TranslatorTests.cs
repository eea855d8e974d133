/*
 * Each test writes a small memory to a fresh temp folder, loads a Translator from it and checks
 * the order of suggestions, their targets and their edit mappings. Load fixes every numeric
 * argument, so each test changes only the switch it is about.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TranslationMachine;
using Xunit;

/// <summary>
/// Translator loaded from small files that each test writes.
/// </summary>
public class TranslatorTests
{
    // The third line has a trailing space: trimmed it has two words.
    private static readonly string[] Source = { "a dog ran home", "the cat sat", "my cat " };
    private static readonly string[] Target = { "ein Hund lief heim", "sass die Katze", "meine Katze" };
    /// <summary>
    /// Pairs are source-target word positions counted from 1. "1-2 2-3 3-1" sends "the" to "die",
    /// "cat" to "Katze" and "sat" to "sass".
    /// </summary>
    private static readonly string[] Alignment = { "1-1 2-2 3-3 4-4", "1-2 2-3 3-1", "1-1 2-2" };

    /// <summary>
    /// A null array leaves its file unwritten, but its path is still passed. The context flag is on
    /// only when targetComparison has a value, and Word is then just a placeholder. Match,
    /// insertion, deletion and substitution are 2, 1, 0.5 and 1.5.
    /// </summary>
    private static Translator Load(string[] source, string[] target, string[] alignment, string[] postings = null, bool indexing = false,
        bool lengthHeuristic = false, DeletionCostContextEnum? targetComparison = null, int topMatchesCount = 5, string[] reviewed = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        Func<string, string[], string> write = (name, lines) =>
        {
            string path = Path.Combine(folder, name);
            if (lines != null)
                File.WriteAllLines(path, lines);
            return path;
        };

        var translator = new Translator();
        translator.LoadData(write("src.txt", source), write("tgt.txt", target), write("align.txt", alignment), write("postings.txt", postings), 1,
            indexing, lengthHeuristic, targetComparison.HasValue, targetComparison ?? DeletionCostContextEnum.Word, 2, 1, 0.5, 1.5, topMatchesCount,
            write("pe_src.txt", reviewed == null ? null : new[] { reviewed[0] }), write("pe_tgt.txt", reviewed == null ? null : new[] { reviewed[1] }));
        return translator;
    }

    private static string[] Targets(List<TranslationResult> results)
    {
        return results.Select(r => r.DestinationLanguageSentence).ToArray();
    }

    [Fact]
    public void ClosestMemorySentenceComesFirstWithItsAlignedTargetWordMarked()
    {
        // "the cat ran" against "the cat sat" gives two matches and a substitution, "  S". "sat"
        // aligns to target word 1, "sass", so the target mapping reads "S  ".
        List<TranslationResult> results = Load(Source, Target, Alignment).GetTranslation("the cat ran");

        Assert.Equal(new[] { "sass die Katze", "meine Katze", "ein Hund lief heim" }, Targets(results));
        Assert.Equal("  S", new string(results[0].SourceSentenceMapping));
        Assert.Equal("S  ", new string(results[0].DestinationSentenceMapping));
    }

    [Fact]
    public void ReviewedExactHitComesFirstAndTakesAPlace()
    {
        // With only two places, the exact reviewed pair takes the first, and its three words are
        // all matches.
        List<TranslationResult> results = Load(Source, Target, Alignment, topMatchesCount: 2, reviewed: new[] { "the cat ran", "die Katze lief" })
            .GetTranslation("the cat ran");

        Assert.Equal(new[] { "die Katze lief", "sass die Katze" }, Targets(results));
        Assert.Equal("   ", new string(results[0].DestinationSentenceMapping));
    }

    [Fact]
    public void IndexingScoresOnlySentencesSharingALowerCasedWord()
    {
        // Ids after the colon are sentence numbers, separated by '|'. "The Cat" lower-cases to
        // "the" and "cat", which reach sentences 2 and 3 only. Sorting by length ignores the
        // order, which this test does not check.
        string[] postings = { "a: 1", "dog: 1", "ran: 1", "home: 1", "the: 2", "cat: 2|3", "sat: 2", "my: 3" };

        List<TranslationResult> results = Load(Source, Target, Alignment, postings, indexing: true).GetTranslation("The Cat");

        Assert.Equal(new[] { "sass die Katze", "meine Katze" }, Targets(results).OrderByDescending(t => t.Length));
    }

    [Fact]
    public void LengthHeuristicDropsCandidatesShorterThanTheCutoffByTheirTrimmedCount()
    {
        // The query has three words. "my cat " trims to two and is dropped, while the three- and
        // four-word sentences stay.
        List<TranslationResult> results = Load(Source, Target, Alignment, lengthHeuristic: true).GetTranslation("the cat ran");

        Assert.Equal(new[] { "sass die Katze", "ein Hund lief heim" }, Targets(results));
    }

    [Theory]
    [InlineData(null, "A B C")]
    [InlineData(DeletionCostContextEnum.Word, "B A C")]
    [InlineData(DeletionCostContextEnum.Character, "C A B")]
    public void TargetComparisonReRanksByMatchedTargetWordsOrCharacters(DeletionCostContextEnum? context, string order)
    {
        // By TER the sources rank A, B, C. B's first source word matches and aligns to four
        // target words; C's long target word is aligned to nothing, so it counts as a match.
        string[] source = { "x y w", "x q w", "q r w" };
        string[] target = { "A aaaaaaa b", "B b c d e f", "Czzzzzzzzzzzzzzzzzzz" };
        string[] alignment = { "1-1 2-2 3-3", "1-1 1-2 1-3 1-4 2-5 3-6", "0-1" };

        List<TranslationResult> results = Load(source, target, alignment, targetComparison: context).GetTranslation("x y z");

        Assert.Equal(order, string.Join(" ", Targets(results).Select(t => t.Substring(0, 1))));
    }

    [Fact]
    public void DeletionCostContextIsReadOnlyFromItsExactNames()
    {
        Assert.Equal(DeletionCostContextEnum.Character, Resource.GetDeletionCostContextEnumFromString("Character"));
        // Assert.Throws needs the exact Exception type, so lower-case "word" must raise a plain
        // Exception.
        Assert.Throws<Exception>(() => Resource.GetDeletionCostContextEnumFromString("word"));
    }
}
