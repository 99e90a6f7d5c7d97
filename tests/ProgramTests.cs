/*
 * Rebuilds DemoData.db from the SQL script once, sends Trace output into a shared StringWriter,
 * then runs the program's entry point and keeps that output in MainLog. The listener stays
 * attached for all tests, so a test that reads the log later clears it first.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Van.Dralavio.Data.Console;
using Xunit;

public class ProgramTests
{
    static readonly StringWriter Log = new StringWriter();
    static readonly string MainLog;

    static ProgramTests()
    {
        File.Delete("DemoData.db");
        new DemoDataEntities().ExecuteStoreCommand(File.ReadAllText("../../../../src/DemoData.sql"));
        Trace.Listeners.Add(new TextWriterTraceListener(Log));
        typeof(Person).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        MainLog = Log.ToString();
    }

    [Fact]
    public void MainTracesBothQueriesWithTheirTimes()
    {
        Assert.Matches(@"Test Count method\s+SELECT[^;]+COUNT\(1\)[^;]+\s+\d+ ms\s+Test Where Take\(1\)\s+SELECT[^;]+LIKE 'P%' LIMIT 1\s+\d+ ms\s+$", MainLog);
    }

    [Fact]
    public void AddedPersonIsReadBackByANewContext()
    {
        var context = new DemoDataEntities();
        var person = Person.CreatePerson(4);
        person.Name = "Added";
        context.AddToPerson(person);
        context.SaveChanges();
        // A second context is used so that the name comes from the database, not from the object
        // the first context tracks.
        Assert.Equal("Added", new DemoDataEntities().Person.Single(x => x.Id == 4).Name);
    }

    [Fact]
    public void WithoutStatisticsOnlyTheSqlIsTraced()
    {
        ProxyGenerator.Options.IncludeQueryStatistics = false;
        Log.GetStringBuilder().Clear();
        new DemoDataEntities().Person.Count();
        Assert.Matches(@"^SELECT[^;]+COUNT\(1\)[^;]+\[GroupBy1\]\s+$", Log.ToString());
    }
}
