/*
 * Each console program is started under dotnet from the test's own directory. Input is fed in and
 * standard input closed, then stdout and stderr are collected, and the test fails if the program
 * has not ended within sixty seconds. The tests compare the printed lines: exactly in some, as a
 * subset in others, and by time window or culture formatting where the output depends on the clock
 * or locale. One test gives the program its own temporary HOME and working directory, so the log
 * file it writes can be found and removed afterwards.
 */
using System.Diagnostics;
using System.Globalization;
using NUnit.Framework;

namespace ConsoleTests;

/// <summary>
/// Runs each console program as its own process, with input on standard input, and reads back
/// what it prints.
/// </summary>
[TestFixture]
public class ProgramTests
{
    /// <summary>
    /// Returns stdout and stderr as whole strings. home, when given, becomes both HOME and the
    /// working directory.
    /// </summary>
    private static (string Output, string Error) Run(string program, string input = "", string home = null)
    {
        var startInfo = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        if (home != null)
        {
            startInfo.Environment["HOME"] = home;
            startInfo.WorkingDirectory = home;
        }

        using var process = Process.Start(startInfo);
        process.StandardInput.Write(input);
        // Closing input gives the program end of input, so a read past the supplied lines gets no
        // more text instead of waiting.
        process.StandardInput.Close();
        // Stderr is drained asynchronously while stdout is read, so neither pipe fills up and
        // blocks the child.
        var error = process.StandardError.ReadToEndAsync();
        string output = process.StandardOutput.ReadToEnd();
        // The timeout is in milliseconds, so sixty seconds.
        Assert.IsTrue(process.WaitForExit(60000), program + " did not end");
        return (output, error.Result);
    }

    private static string[] Lines(string output)
    {
        // Empty entries are dropped, so blank output lines never appear in the compared arrays.
        return output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Test]
    public void DateTime_Prints_Date_60_Days_Ahead_The_30_Day_Span_And_A_Long_Date()
    {
        // The expected value lies between one second before now plus 60 days and the time taken
        // just after the run, because the printed date may drop sub-second precision.
        DateTime before = DateTime.Now.AddDays(60).AddSeconds(-1);
        string[] lines = Lines(Run("001_part").Output);
        DateTime after = DateTime.Now.AddDays(60);

        // Parsed in the current culture, which is the culture the child used to print it.
        DateTime sixtyDay = DateTime.Parse(lines[1], CultureInfo.CurrentCulture);
        Assert.That(sixtyDay, Is.InRange(before, after));
        // The default TimeSpan format for 30 days is days.hours:minutes:seconds.
        Assert.AreEqual("30.00:00:00", lines[2]);
        // Formatted in this process's culture, so it matches only when the child runs under the
        // same culture.
        Assert.AreEqual(new DateTime(2015, 3, 21).ToLongDateString(), lines[3]);
    }

    [Test]
    public void Age_Whole_Number_Ends_With_Thank_You()
    {
        var (output, error) = Run("002_part", "25\n");

        StringAssert.EndsWith("Thank you for using our application." + Environment.NewLine, output);
        Assert.IsEmpty(error);
    }

    [Test]
    public void Age_Negative_Or_Not_A_Number_Throws_Before_Thank_You()
    {
        // Each case pairs an age input with text expected in stderr, where the unhandled exception
        // is reported.
        var cases = new[]
        {
            ((-5).ToString(), "System.ArgumentException: Age can not be negative."),
            ("twenty", "System.FormatException"),
        };
        foreach (var (age, exception) in cases)
        {
            var (output, error) = Run("002_part", age + "\n");

            StringAssert.Contains(exception, error);
            // The exception must end the program before the closing message is printed.
            StringAssert.DoesNotContain("Thank you", output);
        }
    }

    [Test]
    public void Lists_Print_Contacts_Tuple_And_Array()
    {
        string[] expected =
        {
            "Chapter 8 Examples",
            "First contact in list: Bob",
            "### Contact List ###",
            "--------------------",
            "Name: Bob | Phone: 555-555-1212",
            "Name: Mary | Phone: 555-555-5555",
            "Name: Harry | Phone: 555-555-2222",
            "Name: Beth | Phone: 555-555-9999",
            "### Tuples ####",
            "Contact Email: evie@contacts.example",
            "Contact Phone: 555-555-1212",
            "Contact Name: Evie",
            "### Array Examples ###",
            "Array contact: Frank",
            "Array contact: Mary",
            "Array contact: Fran",
        };

        // An exact, ordered comparison: every non-blank line must match.
        CollectionAssert.AreEqual(expected, Lines(Run("003_part").Output));
    }

    [Test]
    public void Chapter12_Prints_Contacts_Logs_Each_Call_And_Prints_Linq_Results()
    {
        string home = Directory.CreateTempSubdirectory().FullName;
        // Taken before the run. The assert below also accepts the name taken after it, in case the
        // date changes in between.
        string logName = $"log_{DateTime.Now:MMddyyyy}.txt";
        try
        {
            string[] lines = Lines(Run("004_Chapter12", home: home).Output);

            CollectionAssert.IsSubsetOf(new[] { "Contact Info: Novak, Bob Age: 42", "Contact Info: Novak, Daniel Age: 21" }, lines);
            // Searches every subfolder of the temporary home, and exactly one log must exist.
            string[] logFiles = Directory.GetFiles(home, "log_*.txt", SearchOption.AllDirectories);
            Assert.AreEqual(1, logFiles.Length);
            Assert.AreEqual("LogFiles", Path.GetFileName(Path.GetDirectoryName(logFiles[0])));
            Assert.That(Path.GetFileName(logFiles[0]), Is.EqualTo(logName).Or.EqualTo($"log_{DateTime.Now:MMddyyyy}.txt"));
            string[] logLines = File.ReadAllLines(logFiles[0]);
            // One log line per call, in the order shown.
            Assert.AreEqual(3, logLines.Length);
            StringAssert.StartsWith("Bob,Smith,", logLines[0]);
            StringAssert.StartsWith("Harry,Jones,", logLines[1]);
            StringAssert.StartsWith("Mary,Johnson,", logLines[2]);

            int linq = Array.IndexOf(lines, "### Chapter 16 LINQ ###");
            // Everything after the LINQ header, with the section header lines removed, leaves only
            // the result values.
            string[] results = lines.Skip(linq + 1).Where(line => !line.Contains("###")).ToArray();
            string[] expected =
            {
                "15", "12", "22", "19",
                "10", "18", "12", "30", "24", "44", "6", "38",
                "30", "24", "44", "38",
                "22", "19", "15", "12", "9", "6", "5", "3",
                "91", 11.375.ToString(),
            };
            CollectionAssert.AreEqual(expected, results);
        }
        finally
        {
            // Recursive delete removes the LogFiles folder and the log with it.
            Directory.Delete(home, true);
        }
    }

    [Test]
    public void Age_And_Customer_Type_Print_Their_Lines()
    {
        // The lines answer the age prompt and then the customer type prompt.
        string[] lines = Lines(Run("005_part", "30\nW\n").Output);

        CollectionAssert.IsSubsetOf(new[] { "You entered: 30", "You can vote and drink but not retire", "Wholesaler" }, lines);
    }

    [Test]
    public void Age_Asked_Again_After_A_Bad_Entry_And_Unknown_Customer_Type_Is_Not_Defined()
    {
        // The first entry is not a number, so the age is asked again and 19 is taken, and X is not
        // a known customer type.
        string[] lines = Lines(Run("005_part", "old\n19\nX\n").Output);

        CollectionAssert.IsSubsetOf(new[] { "Invalid entry. Please enter a valid number between 1 and 120.", "You entered: 19", "You can vote, but not drink or retire", "No Customer Type Defined" }, lines);
    }

    [Test]
    public void Hello_World()
    {
        // The whole output must be this one line.
        Assert.AreEqual("Hello, World!" + Environment.NewLine, Run("006_part").Output);
    }
}
