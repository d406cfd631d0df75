// Phone stand-in: the Android platform side of Xamarin.Forms (no Forms platform runs here).
// One UI thread with its SynchronizationContext, the platform services Device needs, a ticker
// for animations and real timers for Device.StartTimer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone;

// The phone's UI thread: runs posted work in order and knows when it is idle.
sealed class UiThread : SynchronizationContext
{
    readonly BlockingCollection<(SendOrPostCallback, object)> queue = new();
    readonly HashSet<Timer> timers = new();
    readonly Thread thread;
    int queued, asyncVoids;
    long lastWork = Environment.TickCount64;

    public Action AfterEach;

    public UiThread()
    {
        thread = new Thread(Loop) { IsBackground = true, Name = "phone-ui" };
        thread.Start();
    }

    public bool IsUiThread => Thread.CurrentThread == thread;

    public static void Report(Exception e)
    {
        var lines = e.ToString().Split('\n');
        Console.WriteLine("[phone] app error: " + string.Join("\n", lines, 0, Math.Min(lines.Length, 8)));
    }

    void Loop()
    {
        SetSynchronizationContext(this);
        foreach (var (callback, state) in queue.GetConsumingEnumerable())
        {
            try
            {
                callback(state);
                AfterEach?.Invoke();
            }
            catch (Exception e)
            {
                Report(e);
            }
            lastWork = Environment.TickCount64;
            Interlocked.Decrement(ref queued);
        }
    }

    public override void Post(SendOrPostCallback d, object state)
    {
        Interlocked.Increment(ref queued);
        try
        {
            queue.Add((d, state));
        }
        catch (InvalidOperationException)
        {
            // Stopped: work for a closed app is dropped.
        }
    }

    public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

    public override SynchronizationContext CreateCopy() => this;

    // async void methods (event handlers) count as work in progress until they finish.
    public override void OperationStarted() => Interlocked.Increment(ref asyncVoids);

    public override void OperationCompleted() => Interlocked.Decrement(ref asyncVoids);

    public void Invoke(Action action) => Invoke(() => { action(); return 0; });

    public T Invoke<T>(Func<T> func)
    {
        if (IsUiThread)
            return func();
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Post(_ =>
        {
            try { done.SetResult(func()); }
            catch (Exception e) { done.SetException(e); }
        }, null);
        return done.Task.GetAwaiter().GetResult();
    }

    // Waits until nothing is queued, no background task waits for a pool thread (it may post here
    // next) and no async handler runs (unless it waits for the user or has been quiet for 3 s),
    // plus a settle time; gives up after 10 s.
    public void WaitIdle(Func<bool> waitsForUser)
    {
        var deadline = Environment.TickCount64 + 10000;
        while (Environment.TickCount64 < deadline && !queue.IsAddingCompleted)
        {
            var quiet = Environment.TickCount64 - lastWork;
            if (Volatile.Read(ref queued) <= 0 && ThreadPool.PendingWorkItemCount == 0 && quiet >= 150 && (asyncVoids <= 0 || quiet >= 3000 || waitsForUser()))
                return;
            Thread.Sleep(10);
        }
    }

    // Android's Handler.PostDelayed: the callback runs on the UI thread until it returns false.
    public void StartTimer(TimeSpan interval, Func<bool> callback)
    {
        Timer timer = null;
        timer = new Timer(_ => Post(__ =>
        {
            if (callback())
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            else
                lock (timers)
                    timers.Remove(timer);
        }, null));
        lock (timers)
            timers.Add(timer);
        timer.Change(interval, Timeout.InfiniteTimeSpan);
    }

    public void Stop()
    {
        queue.CompleteAdding();
        lock (timers)
            foreach (var timer in timers)
                timer.Dispose();
    }
}

// Animation ticker: signals every 16 ms on the UI thread while animations run.
sealed class PhoneTicker : Ticker
{
    readonly UiThread ui;
    Timer timer;

    public PhoneTicker(UiThread ui) => this.ui = ui;

    protected override void EnableTimer() => timer = new Timer(_ => ui.Post(__ => SendSignals(), null), null, 16, 16);

    protected override void DisableTimer() => timer?.Dispose();
}

public sealed class PhoneSystemResources : ISystemResourcesProvider
{
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
}

sealed class PhonePlatformServices : IPlatformServices
{
    readonly UiThread ui;

    public PhonePlatformServices(UiThread ui) => this.ui = ui;

    public bool IsInvokeRequired => !ui.IsUiThread;

    public OSAppTheme RequestedTheme => OSAppTheme.Light;

    public string RuntimePlatform => Device.Android;

    public void BeginInvokeOnMainThread(Action action) => ui.Post(_ => action(), null);

    public Ticker CreateTicker() => new PhoneTicker(ui);

    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

    public string GetHash(string input) => GetMD5Hash(input);

    public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

    // Android's sizes in sp, in NamedSize order: Default, Micro, Small, Medium, Large, Body, Header,
    // Title, Subtitle, Caption.
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
        new double[] { 14, 10, 14, 17, 22, 16, 96, 24, 16, 12 }[(int)size];

    public Color GetNamedColor(string name) => Color.Default;

    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

    public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

    public void OpenUriAction(Uri uri) => Console.WriteLine("[phone] open " + uri);

    public void StartTimer(TimeSpan interval, Func<bool> callback) => ui.StartTimer(interval, callback);

    public void QuitApplication() => Console.WriteLine("[phone] app quit");

    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));
}
