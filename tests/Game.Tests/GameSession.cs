using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

/// <summary>
/// One start of the program per test run, as the player host does it: the in-process stand-in
/// server on a free port, a copy of Assets with that port, Main on a "StartScene" root, then the
/// login. The managers are singletons, so the job tests share this one start and each one leaves
/// the client in the main scene.
/// </summary>
public sealed class GameSession
{
    static GameSession _instance;
    static Exception _startFailure;

    public GameServer.Server Server { get; private set; }
    public readonly int Port;
    public readonly string Root;
    /// <summary>The server's newer resource set was unpacked before Kernel started.</summary>
    public readonly bool UnpackedBeforeKernel;

    public static GameSession Instance
    {
        get
        {
            // a failed start is not tried again (the singletons keep its state): later tests fail with it
            if (null == _instance && null == _startFailure)
            {
                try
                {
                    _instance = new GameSession();
                }
                catch (Exception e)
                {
                    _startFailure = e;
                }
            }
            if (null != _startFailure)
                throw new InvalidOperationException("the session's start failed: " + _startFailure.Message, _startFailure);
            return _instance;
        }
    }

    GameSession()
    {
        Port = GameServer.GameServerHost.FreePort();
        Root = Path.Combine(Path.GetTempPath(), "game_test_" + Guid.NewGuid().ToString("N"));
        string assets = RepoAssets();
        CopyDir(Path.Combine(assets, "StreamingAssets"), Path.Combine(Root, "StreamingAssets"));
        CopyDir(Path.Combine(assets, "Views"), Path.Combine(Root, "Views"));
        string config = Path.Combine(Root, "StreamingAssets", "gameconfig", "gameconfig.bytes");
        File.WriteAllText(config, File.ReadAllText(config).Replace("29999", Port.ToString()));
        Server = (GameServer.Server)GameServer.GameServerHost.Start(Port);

        Engine.Reset();
        Engine.SetPaths(Path.Combine(Root, "StreamingAssets"), Path.Combine(Root, "Persistent"));
        new GameObject("StartScene").AddComponent<Main>();
        bool? unpacked = null;
        string download = Path.Combine(Root, "Persistent", "Download");
        RunUntil("login screen", () =>
        {
            if (null == unpacked && null != Engine.Find("Kernel"))
                unpacked = File.Exists(Path.Combine(download, "common", "language_chs.json"));
            return null != LoginAnnounce();
        });
        UnpackedBeforeKernel = true == unpacked;
    }

    /// <summary>The client in the main scene with its base info, logging in first where needed.</summary>
    public MainSceneController Main()
    {
        AnnouncePanel announce = LoginAnnounce();
        if (null != announce && null == Engine.Find("MainScene"))
            EventSystem.Click(announce.BtnEnterGame.gameObject);
        MainSceneController main = null;
        RunUntil("main scene", () => null == Engine.Find("LoadingScene") && null != Engine.Find("MainScene")
            && null != (main = Engine.Find("MainScene").GetComponent<MainSceneController>())
            && null != InfoManager.Instance.CurPlayerInfo);
        return main;
    }

    /// <summary>
    /// The link is lost: the server stops and a new one comes up on the same port. Its state is
    /// fresh (the client's account is new there), so the class that calls this runs last.
    /// </summary>
    public GameServer.Server RestartServer()
    {
        Server.Dispose();
        Server = (GameServer.Server)GameServer.GameServerHost.Start(Port);
        return Server;
    }

    /// <summary>The server's record of the logged-in player.</summary>
    public GameServer.Player Player
    {
        get { return Server.Players.All().Find(p => p.Id == InfoManager.Instance.PlayerID); }
    }

    public static AnnouncePanel LoginAnnounce()
    {
        GameObject login = Engine.Find("LoginScene");
        return null == login ? null : login.GetComponentInChildren<AnnouncePanel>();
    }

    /// <summary>Runs frames (in real time, as the host does) until done, failing after the timeout.</summary>
    public static void RunUntil(string what, Func<bool> done, float timeoutSeconds = 60)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed.TotalSeconds < timeoutSeconds, "timed out waiting for " + what);
            Engine.Frame();
            Thread.Sleep(5);
        }
    }

    public static void Wait(float seconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        RunUntil("time", () => clock.Elapsed.TotalSeconds >= seconds);
    }

    /// <summary>True when an active Text under root shows the text.</summary>
    public static bool Shows(GameObject root, string text)
    {
        return root.GetComponentsInChildren<UnityEngine.UI.Text>().Any(t => null != t.text && t.text.Contains(text));
    }

    static string RepoAssets()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
        {
            for (DirectoryInfo dir = new DirectoryInfo(start); null != dir; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "Assets", "StreamingAssets")))
                    return Path.Combine(dir.FullName, "Assets");
            }
        }
        throw new DirectoryNotFoundException("Assets/StreamingAssets");
    }

    static void CopyDir(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
    }
}

/// <summary>
/// The tests that run on their own world (and may reset the engine) go first; then the tests on
/// the shared start, in the order of their class's [JobOrder].
/// </summary>
public class JobOrderer : ITestCaseOrderer
{
    public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
    {
        return testCases.OrderBy(c => Order(c)).ThenBy(c => c.TestMethod.TestClass.Class.Name).ThenBy(c => c.TestMethod.Method.Name);
    }

    static int Order(ITestCase c)
    {
        IAttributeInfo order = c.TestMethod.TestClass.Class.GetCustomAttributes(typeof(JobOrderAttribute)).FirstOrDefault();
        return null == order ? 0 : order.GetConstructorArguments().Cast<int>().First();
    }
}

/// <summary>
/// xunit 2 applies a test case orderer only within a class and runs a collection's classes in
/// discovery order; this hands each collection its test cases already in JobOrderer's order, so
/// the classes (grouped by first appearance) run in that order too.
/// </summary>
public class JobOrderFramework : XunitTestFramework
{
    public JobOrderFramework(IMessageSink sink) : base(sink) { }

    protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
    {
        return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
    }

    class Executor : XunitTestFrameworkExecutor
    {
        public Executor(AssemblyName assemblyName, ISourceInformationProvider sourceInformationProvider, IMessageSink diagnosticMessageSink)
            : base(assemblyName, sourceInformationProvider, diagnosticMessageSink) { }

        protected override async void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
        {
            using (var runner = new AssemblyRunner(TestAssembly, testCases, DiagnosticMessageSink, executionMessageSink, executionOptions))
                await runner.RunAsync();
        }
    }

    class AssemblyRunner : XunitTestAssemblyRunner
    {
        public AssemblyRunner(ITestAssembly testAssembly, IEnumerable<IXunitTestCase> testCases, IMessageSink diagnosticMessageSink, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
            : base(testAssembly, testCases, diagnosticMessageSink, executionMessageSink, executionOptions) { }

        protected override Task<RunSummary> RunTestCollectionAsync(IMessageBus messageBus, ITestCollection testCollection, IEnumerable<IXunitTestCase> testCases, CancellationTokenSource cancellationTokenSource)
        {
            return base.RunTestCollectionAsync(messageBus, testCollection, new JobOrderer().OrderTestCases(testCases).ToList(), cancellationTokenSource);
        }
    }
}

[AttributeUsage(AttributeTargets.Class)]
public class JobOrderAttribute : Attribute
{
    public JobOrderAttribute(int order) { }
}
