/*
 * Runs each exam program by loading its assembly by name and invoking the entry point, then checks
 * what it wrote to the console, the XML it saved, the Title extension, RelationshipTable and a
 * message round trip through an in-process WCF host. Capture is the shared path: it swaps the
 * process-wide Console.Out for a StringWriter and restores it in finally, even when the action
 * throws. Parallel runs are turned off because concurrent tests would swap that same writer and
 * capture each other's output.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using MT2Q1;
using TypeInfo = MT2Q1.TypeInfo;
using MT2Q2;
using Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
    const string ChildParent = "show child-parent relationships\n  Package Dependencies\n ----------------------\n"
        + "  Pkg1.cs\n  Pkg2.cs\n    Pkg1.cs\n  Pkg3.cs\n    Pkg1.cs\n    Pkg2.cs\n  Pkg4.cs\n    Pkg2.cs\n  Pkg5.cs\n    Pkg3.cs\n";

    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static string Run(string program)
    {
        // The entry point gets one argument, an empty string array, so a Main(string[] args) sees
        // no command-line arguments.
        return Capture(() => Assembly.Load(program).EntryPoint.Invoke(null, new object[] { new string[0] }));
    }

    [Theory]
    [InlineData("MT1Q4", "\n  Hello World CSE681\n  Hello World CSE681\n")]
    [InlineData("MT2Qb", "\n  addResult = 6, mltResult = 8.75\n")]
    [InlineData("MT4Q5", "\n  Pkg1.cs\n    Pkg2.cs\n    Pkg3.cs\n  Pkg2.cs\n    Pkg3.cs\n    Pkg4.cs\n  Pkg3.cs\n    Pkg5.cs\n  Pkg4.cs\n  Pkg5.cs\n")]
    [InlineData("MT1Q3", "\n  Class MT1Q3 has 9 public members\n    UInt32 count\n  Class MT1Q3 has 1 public properties\n")]
    [InlineData("Q1", "\n  MT2Q1.RelationshipTable relationships\n    aggregation with MT2Q1.Object locker_"
        + "\n    aggregation with MT2Q1.Dictionary<TypeInfo, List<RelInfo> relationships\n")]
    [InlineData("MT2Q3", "\n  Results of Query for namespace\n --------------------------------\n  CodeAnalysis\n  CSsemi\n")]
    [InlineData("MT2Q6", "\n  addResult = -0.7, mltResult = 6.2831854\n")]
    [InlineData("MT3Q1", ChildParent)]
    [InlineData("MT3Q3", ChildParent)]
    public void ProgramShowsWhatItComputes(string program, string expected)
    {
        // Contains rather than Equal lets the program write anything before or after the expected
        // text.
        Assert.Contains(expected, Run(program));
    }

    [Fact]
    public void MT1Q7aSavesAndShowsTheTypes()
    {
        string output = Run("MT1Q7a");
        string saved = File.ReadAllText("MT1Q7.xml");
        // Output must begin with the file's exact contents, so the program has to echo to the
        // console what it saved.
        Assert.StartsWith(saved, output);
        Assert.Equal(new[] { "type1", "type2" },
            XDocument.Parse(saved).Descendants("name").Select(x => x.Value));
    }

    [Fact]
    public void MT1Q7bSavesEachDefinitionOfATypeUnderOneTypeInfo()
    {
        string output = Run("MT1Q7b");
        string saved = File.ReadAllText("MT1Q7b.xml");
        Assert.StartsWith(saved, output);
        // Single fails unless exactly one type is named myType2, and later exactly one typeInfo
        // sits under it, whose children must be MT1, file2.cs, MT2, file3.cs in that order.
        XElement myType2 = XDocument.Parse(saved).Descendants("type").Single(x => (string)x.Element("name") == "myType2");
        Assert.Equal(new[] { "MT1", "file2.cs", "MT2", "file3.cs" },
            myType2.Elements("typeInfo").Single().Elements().Select(x => x.Value));
    }

    [Fact]
    public void TitleKeepsLeadingNewLinesAndLinesTheTextOverAndUnder()
    {
        // For "\nAbc" the leading newline is written first, then the overline of 3 + 2 = 5 '='
        // characters, then the indented text and the same line under it.
        Assert.Equal("\n\n =====\n  Abc\n =====", Capture(() => "\nAbc".Title('=', true)));
        Assert.Equal("\n  Abc\n -----", Capture(() => "Abc".Title()));
    }

    [Fact]
    public void RelationshipTableAddsRemovesAndFindsSources()
    {
        RelationshipTable rt = new RelationshipTable();
        TypeInfo source = new TypeInfo(), absent = new TypeInfo();
        RelInfo first = new RelInfo(), second = new RelInfo();
        rt.add(source, first);
        rt.add(source, second);
        // Both relations stay under one key, in the order they were added.
        Assert.Equal(new[] { first, second }, rt.relationships[source]);
        Assert.True(rt.contains(source));
        Assert.False(rt.contains(absent));
        Assert.False(rt.remove(absent));
        Assert.True(rt.remove(source));
        Assert.False(rt.contains(source));
    }

    [Fact]
    public void MessageClientPostsAMessageThatTheServiceShows()
    {
        const string url = "http://localhost:8093/MessageService";
        Type client = Assembly.Load("MessageClient").GetType("MT2Q2.MessageClient");
        // Looks up a static non-public method by name and passes the url as its only argument.
        Func<string, object> call = name => client.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { url });
        ServiceHost host = (ServiceHost)call("CreateServiceChannel");
        // The host must be open before the client posts; closing it in finally releases the port
        // for later runs.
        host.Open();
        try
        {
            IMessageService channel = (IMessageService)call("CreateClientChannel");
            SvcMsg msg = new SvcMsg { cmd = SvcMsg.Command.NONE, src = new Uri(url), dst = new Uri(url), body = "test body" };
            // PostMessage is request-reply, so the service's console write finishes inside
            // Capture.
            string output = Capture(() => channel.PostMessage(msg));
            Assert.Contains("received NONE from " + url + " to " + url + "\n  body: test body\n", output);
        }
        finally { host.Close(); }
    }
}
