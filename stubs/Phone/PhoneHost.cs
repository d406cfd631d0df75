// Phone stand-in: the phone's screen and touch. It starts the app on the stand-in platform,
// prints the page on top as indented text and runs the commands tap, set, back, show and quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Shared;
using Shared.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone;

public sealed class PhoneHost
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    static readonly BindablePropertyKey IsFocusedKey = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", Any).GetValue(null);
    static PhoneHost running;

    readonly UiThread ui = new UiThread();
    readonly StringWriter output = new StringWriter();
    readonly List<object> alerts = new List<object>();
    readonly HashSet<Page> shown = new HashSet<Page>();
    readonly HashSet<VisualElement> pickers = new HashSet<VisualElement>();
    VisualElement openPicker;
    readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new();
    Application app;

    /// <summary>
    /// A fresh platform and a new SharedApp (opened from a notification when one is named), started and shown.
    /// </summary>
    public static PhoneHost Start(string notification = null)
    {
        running?.ui.Stop();
        var host = running = new PhoneHost();
        Console.SetOut(host.output);
        host.ui.Invoke(() => host.Boot(notification));
        host.ui.WaitIdle(() => host.alerts.Count > 0);
        return host;
    }

    /// <summary>
    /// The page on top: the top modal, else the navigation's current page (a flyout's detail).
    /// </summary>
    public Page CurrentPage => ui.Invoke(() => Visible(Root(), false).LastOrDefault());

    /// <summary>
    /// Runs one command, waits until the UI is idle and returns what was printed plus the screen.
    /// </summary>
    public string Run(string command)
    {
        command = (command ?? "").Trim();
        if (command == "quit")
            ui.Stop();
        else
            ui.Invoke(() => Guard(() => Execute(command)));
        ui.WaitIdle(() => alerts.Count > 0);
        var screen = command == "quit" ? "[phone] bye\n" : ui.Invoke(Screen);
        lock (Console.Out)
        {
            var printed = output.ToString();
            output.GetStringBuilder().Clear();
            return printed + screen;
        }
    }

    void Boot(string notification)
    {
        Application.Current = null;
        var clear = typeof(MessagingCenter).GetMethod("ClearSubscribers", Any);
        clear.Invoke(clear.IsStatic ? null : MessagingCenter.Instance, null);
        Device.PlatformServices = new PhonePlatformServices(ui);
        Device.SetIdiom(TargetIdiom.Phone);
        Device.SetFlags(new string[0]);
        Ticker.SetDefault(null);
        DependencyService.RegisterSingleton<ISystemResourcesProvider>(new PhoneSystemResources());
        DependencyService.RegisterSingleton<ISave>(new PhoneSave());
        DependencyService.RegisterSingleton<IXamarinEssentialsShare>(new PhoneShare());
        DependencyService.RegisterSingleton<IUpdateWidget>(new PhoneWidget());
        DependencyService.RegisterSingleton<IRewardedAd>(new PhoneRewardedAd());
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => alerts.Add(args));
        MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => alerts.Add(args));
        Guard(() =>
        {
            app = notification == null ? new SharedApp() : new SharedApp(notification);
            app.GetType().GetMethod("SendStart", Any).Invoke(app, null);
        });
        ui.AfterEach = () => Guard(Reconcile);
        Guard(Reconcile);
    }

    static void Guard(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // An exception thrown by the app or by a command is only reported and the host keeps
            // running, where the same unhandled exception on a phone would end the app.
            UiThread.Report(e is TargetInvocationException ? e.InnerException : e);
        }
    }

    static NavigationProxy Proxy(object element) => (NavigationProxy)element.GetType().GetProperty("NavigationProxy", Any).GetValue(element);

    Page Root()
    {
        var modals = app == null ? null : Proxy(app).ModalStack;
        return modals?.Count > 0 ? modals[modals.Count - 1] : app?.MainPage;
    }

    // Pages on screen: containers and what they show; a flyout's menu is built and shown with it.
    static IEnumerable<Page> Shown(Page page) => page switch
    {
        null => new Page[0],
        NavigationPage n => new[] { page }.Concat(Shown(n.CurrentPage)),
        FlyoutPage f => new[] { page }.Concat(Shown(f.Flyout)).Concat(Shown(f.Detail)),
        _ => new[] { page },
    };

    // Content pages the user can touch, an open menu first; withMenu adds a closed menu that
    // a swipe from the edge would open.
    static IEnumerable<Page> Visible(Page page, bool withMenu) => page switch
    {
        null => new Page[0],
        NavigationPage n => Visible(n.CurrentPage, withMenu),
        FlyoutPage f => (f.IsPresented || withMenu && MenuAtHand(f) ? Visible(f.Flyout, withMenu) : new Page[0]).Concat(Visible(f.Detail, withMenu)),
        _ => new[] { page },
    };

    // The closed menu is a swipe away while the detail shows its first page.
    static bool MenuAtHand(FlyoutPage f) => !(f.Detail is NavigationPage n && n.StackDepth > 1);

    // Sends Appearing to pages that came on screen (marking them platform-enabled, so their alerts
    // show) and Disappearing to those that left it.
    void Reconcile()
    {
        foreach (var picker in shown.SelectMany(AllElements).OfType<VisualElement>().Where(e => e is Picker || e is DatePicker || e is TimePicker))
            if (pickers.Add(picker))
                picker.FocusChangeRequested += (sender, args) => OpenPicker(picker, args);
        for (var pass = 0; pass < 5; pass++)
        {
            var visible = Shown(Root()).ToList();
            var gone = shown.Where(p => !visible.Contains(p)).ToList();
            var added = visible.Where(p => !shown.Contains(p)).ToList();
            if (gone.Count + added.Count == 0)
                return;
            foreach (var page in gone)
            {
                shown.Remove(page);
                typeof(Page).GetMethod("SendDisappearing", Any).Invoke(page, null);
            }
            foreach (var page in added)
            {
                shown.Add(page);
                typeof(VisualElement).GetProperty("IsPlatformEnabled", Any).SetValue(page, true);
                typeof(Page).GetMethod("SendAppearing", Any).Invoke(page, null);
            }
        }
    }

    void Execute(string command)
    {
        var verb = command.Split(' ')[0];
        var rest = command.Substring(verb.Length).Trim();
        if (verb == "tap")
            Tap(rest);
        else if (verb == "set")
            Set(rest);
        else if (verb == "back")
            Back();
        else if (verb != "show" && verb != "")
            Console.WriteLine("[phone] unknown command: " + command + " (tap TEXT, set NAME VALUE, back, show, quit)");
    }

    // A picker asked for focus opens its list or dialog, as Android does, until one is chosen.
    void OpenPicker(VisualElement picker, VisualElement.FocusRequestArgs args)
    {
        args.Result = args.Focus;
        openPicker = args.Focus ? picker : null;
        ((IVisualElementController)picker).SetValueFromRenderer(IsFocusedKey, args.Focus);
    }

    static IEnumerable<Element> AllElements(Element e) =>
        new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(AllElements));

    void Tap(string text)
    {
        if (openPicker is Picker list)
        {
            var index = list.Items.ToList().FindIndex(i => Same(i, text));
            if (index >= 0)
                list.SelectedIndex = index;
            list.Unfocus();
            return;
        }
        if (alerts.Count > 0)
        {
            var button = AlertButtons(alerts[^1]).FirstOrDefault(b => Same(b, text));
            if (button == null)
                Console.WriteLine("[phone] the alert has no button " + text);
            else
                Answer(button);
            return;
        }
        // TEXT#N passes over the first N-1 things on the screen that show TEXT.
        var hash = text.LastIndexOf('#');
        if (hash <= 0 || !int.TryParse(text.Substring(hash + 1), out var number))
            number = 1;
        else
            text = text.Substring(0, hash);
        var found = false;
        foreach (var exact in new[] { true, false })
            foreach (var (element, span) in OnScreen().Distinct()
                .Select(e => (e, span: (e as Label)?.FormattedText?.Spans.FirstOrDefault(s => Matches(s.Text, text, exact))))
                .Where(match => match.span != null || Matches(TextOf(match.e), text, exact)).Skip(number - 1))
            {
                found = true;
                if (Activate(element, span, text))
                    return;
            }
        Console.WriteLine(found ? "[phone] " + text + " is not tappable" : "[phone] nothing to tap: " + text);
    }

    static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    static bool Matches(string shown, string text, bool exact) =>
        !string.IsNullOrWhiteSpace(shown) && (exact ? Same(shown, text) : shown.Contains(text, StringComparison.OrdinalIgnoreCase));

    // A button clicks; else the nearest tap recogniser (span, view, ancestor), list row or item.
    bool Activate(Element element, Span span, string text)
    {
        if (!Enabled(element))
        {
            Console.WriteLine("[phone] " + text + " is disabled");
            // A touch on a disabled control prints a note and ends the tap, where a phone ignores
            // the touch without a word.
            return true;
        }
        var spanTap = span?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
        if (spanTap != null)
        {
            SendTapped(spanTap, (View)element);
            return true;
        }
        if (element is IButtonController button)
        {
            button.SendClicked();
            return true;
        }
        for (var e = element; e != null && !(e is Page); e = e.Parent)
        {
            var tap = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap != null)
            {
                SendTapped(tap, (View)e);
                return true;
            }
            if (e is Cell cell && cell.Parent is ListView list)
            {
                var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                if (!list.IsGroupingEnabled)
                    list.NotifyRowTapped(items.IndexOf(cell), cell);
                else
                    for (var g = 0; g < items.Count; g++)
                        if (items.GetGroup(g).IndexOf(cell) is var index && index >= 0)
                            list.NotifyRowTapped(g, index, cell);
                return true;
            }
        }
        return false;
    }

    // A control takes input only while it and every layout around it are enabled, as on a phone.
    static bool Enabled(Element e) => e == null || (!(e is VisualElement v) || v.IsEnabled) && Enabled(e.Parent);

    static void SendTapped(TapGestureRecognizer tap, View view) =>
        typeof(TapGestureRecognizer).GetMethod("SendTapped", Any).Invoke(tap, new object[] { view });

    static IEnumerable<string> AlertButtons(object alert) => alert is AlertArguments a
        ? new[] { a.Accept, a.Cancel }
        : ((ActionSheetArguments)alert).Buttons.Concat(new[] { ((ActionSheetArguments)alert).Destruction, ((ActionSheetArguments)alert).Cancel });

    // Answers the alert on top with one of its buttons (null: dismissed).
    void Answer(string button)
    {
        var alert = alerts[^1];
        alerts.Remove(alert);
        if (alert is AlertArguments a)
            a.SetResult(button != null && button == a.Accept);
        else
            ((ActionSheetArguments)alert).SetResult(button ?? ((ActionSheetArguments)alert).Cancel);
    }

    // set NAME VALUE: the control whose placeholder, title, x:Name or AutomationId is the longest match.
    void Set(string rest)
    {
        var (element, name) = OnScreen().Concat(openPicker == null ? new Element[0] : new[] { openPicker })
            .SelectMany(e => NamesOf(e).Select(n => (e, n)))
            .Where(c => Same(c.n, rest) || rest.StartsWith(c.n + " ", StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(c => c.n.Length).FirstOrDefault();
        if (element == null)
        {
            Console.WriteLine("[phone] nothing to set: " + rest);
            return;
        }
        if (!Enabled(element))
        {
            Console.WriteLine("[phone] " + name + " is disabled");
            return;
        }
        var value = rest.Substring(Math.Min(rest.Length, name.Length)).Trim();
        var on = value == "on" || value == "true" || value == "yes";
        var view = (VisualElement)element;
        switch (view)
        {
            case Switch s:
                s.IsToggled = on;
                break;
            case CheckBox c:
                c.IsChecked = on;
                break;
            case Stepper st when double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number):
                st.Value = number;
                break;
            case Picker p when p.Items.ToList().FindIndex(i => Same(i, value)) is var index && index >= 0:
                Focus(view, () => p.SelectedIndex = index);
                break;
            case DatePicker d when DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date):
                Focus(view, () => d.Date = date.Date);
                break;
            case TimePicker t when TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out var time):
                Focus(view, () => t.Time = time);
                break;
            case InputView input:
                Focus(view, () =>
                {
                    input.Text = value;
                    view.GetType().GetMethod("SendCompleted", Any)?.Invoke(view, null);
                });
                break;
            default:
                Console.WriteLine("[phone] " + name + " cannot take " + value);
                break;
        }
    }

    // The user opens the control, changes it and leaves it: Focused, the change, Unfocused.
    void Focus(VisualElement view, Action change)
    {
        ((IVisualElementController)view).SetValueFromRenderer(IsFocusedKey, true);
        change();
        ((IVisualElementController)view).SetValueFromRenderer(IsFocusedKey, false);
        if (openPicker == view)
            openPicker = null;
    }

    static IEnumerable<string> NamesOf(Element e) => e is InputView || e is Switch || e is CheckBox || e is Stepper || e is Picker || e is DatePicker || e is TimePicker
        ? new[] { (e as InputView)?.Placeholder, (e as Picker)?.Title, e.StyleId, e.AutomationId }.Where(n => !string.IsNullOrWhiteSpace(n)).Select(n => n.Trim())
        : new string[0];

    // Android's back: dismiss an alert, close the menu, leave a modal, else the page decides.
    void Back()
    {
        var menu = Shown(Root()).OfType<FlyoutPage>().FirstOrDefault(f => f.IsPresented);
        var modals = Proxy(app).ModalStack;
        if (alerts.Count > 0)
            Answer(null);
        else if (openPicker != null)
            openPicker.Unfocus();
        else if (menu != null)
            menu.IsPresented = false;
        else if (modals.Count > 0)
        {
            if (!modals[^1].SendBackButtonPressed())
                Proxy(app).PopModalAsync();
        }
        else if (app.MainPage?.SendBackButtonPressed() != true)
            Console.WriteLine("[phone] back: the app goes to the background");
    }

    // What a touch can reach: the screen, then a closed menu.
    IEnumerable<Element> OnScreen() => Visible(Root(), false).Concat(Visible(Root(), true)).SelectMany(Walk);

    // Elements on screen in order: visible views, list rows (their cells) and items.
    IEnumerable<Element> Walk(Element e) => e == null || e is VisualElement v && !v.IsVisible
        ? new Element[0]
        : new[] { e }.Concat(Children(e).SelectMany(Walk));

    IEnumerable<Element> Children(Element e) => e switch
    {
        ContentPage page => new Element[] { page.Content },
        ListView list => Cells(list).Select(c => c.cell),
        ItemsView items => Items(items),
        ViewCell cell => new Element[] { cell.View },
        Cell _ => new Element[0],
        _ => ((IElementController)e).LogicalChildren,
    };

    static IEnumerable<(Cell cell, bool header)> Cells(ListView list)
    {
        var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
        return !list.IsGroupingEnabled
            ? items.Select(c => (c, false))
            : Enumerable.Range(0, items.Count).Select(items.GetGroup).SelectMany(g => new[] { (g.HeaderContent, true) }.Concat(g.Select(c => (c, false))));
    }

    // CollectionView items, built once from their template with the item as binding context.
    IEnumerable<View> Items(ItemsView items)
    {
        var built = itemViews.GetOrCreateValue(items);
        var source = items.ItemsSource?.Cast<object>() ?? new object[0];
        foreach (var item in source)
        {
            if (!built.TryGetValue(item, out var view))
            {
                view = built[item] = (View)items.ItemTemplate.CreateContent();
                view.BindingContext = item;
                view.Parent = items;
            }
            yield return view;
        }
    }

    static string TextOf(Element e) => e switch
    {
        Label l => l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text,
        Button b => string.IsNullOrEmpty(b.Text) ? (b.ImageSource as FileImageSource)?.File : b.Text,
        ImageButton i => (i.Source as FileImageSource)?.File ?? i.StyleId,
        Image i => System.IO.Path.GetFileName((i.Source as FileImageSource)?.File) ?? (i.GestureRecognizers.Count > 0 ? i.StyleId : null),
        TextCell c => c.Text,
        _ => null,
    };

    string Screen()
    {
        var lines = alerts.Select(a => (a is AlertArguments alert ? "ALERT " + alert.Title + ": " + alert.Message : "ACTION SHEET " + ((ActionSheetArguments)a).Title)
            + "  " + string.Concat(AlertButtons(a).Where(b => b != null).Select(b => "[" + b + "]"))).ToList();
        Render(Root(), lines, "");
        if (openPicker != null)
            lines.Add("OPEN " + Describe(openPicker) + (openPicker is Picker ? "  (tap an item)" : "  (set " + openPicker.StyleId + " VALUE)"));
        return string.Join("\n", lines) + "\n";
    }

    void Render(Page page, List<string> lines, string indent)
    {
        switch (page)
        {
            case null:
                return;
            case NavigationPage n:
                Render(n.CurrentPage, lines, indent);
                return;
            case FlyoutPage f:
                Render(f.Detail, lines, indent);
                var menu = new List<string>();
                Render(f.Flyout, menu, indent + "  ");
                if (f.IsPresented)
                    lines.Add(indent + "menu (open):");
                else if (MenuAtHand(f))
                    menu = new List<string> { indent + "menu (closed): " + string.Join(" | ", menu.Select(l => l.Trim()).Where(l => l.StartsWith("- ")).Select(l => l.Substring(2))) };
                else
                    menu.Clear();
                lines.AddRange(menu);
                return;
        }
        lines.Add(indent + "== " + page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title));
        lines.AddRange(Lines((page as ContentPage)?.Content, true).Select(l => indent + "  " + l));
    }

    // A view's lines; a layout indents its children when more than one of them shows something.
    List<string> Lines(Element e, bool root = false)
    {
        var lines = new List<string>();
        if (e == null || e is VisualElement visual && !visual.IsVisible)
            return lines;
        if (Describe(e) is string line)
            lines.Add(line + (Enabled(e) ? "" : " (disabled)"));
        if (e is ListView list)
            foreach (var (cell, header) in Cells(list))
            {
                var row = string.Join(" | ", Lines(cell).Select(l => l.Trim()));
                if (row.Length > 0 && (!header || list.GroupHeaderTemplate != null || list.GroupDisplayBinding != null))
                    lines.Add(header ? "  " + row + ":" : "  - " + row);
            }
        else if (e is ItemsView items)
            lines.AddRange(Items(items).Select(v => string.Join(" | ", Lines(v).Select(l => l.Trim()))).Where(r => r.Length > 0).Select(r => "  - " + r));
        else
        {
            var blocks = Children(e).Select(c => Lines(c)).Where(b => b.Count > 0).ToList();
            lines.AddRange(blocks.SelectMany(b => b).Select(l => (blocks.Count > 1 && !root ? "  " : "") + l));
        }
        return lines;
    }

    static string Describe(Element e)
    {
        var name = e.StyleId ?? e.AutomationId;
        return e switch
        {
            Label _ => string.IsNullOrWhiteSpace(TextOf(e)) ? null : TextOf(e).Replace("\n", " / "),
            Button b => "[" + TextOf(b) + "]",
            ImageButton _ or Image => TextOf(e) == null ? null : "[image " + TextOf(e) + "]",
            TextCell c => c.Text + (string.IsNullOrEmpty(c.Detail) ? "" : " - " + c.Detail),
            InputView input => e.GetType().Name + " (" + (input.Placeholder ?? name) + "): " + input.Text,
            Switch s => "Switch " + name + ": " + (s.IsToggled ? "on" : "off"),
            CheckBox c => "CheckBox " + name + ": " + (c.IsChecked ? "on" : "off"),
            Stepper st => "Stepper " + name + ": " + st.Value.ToString(CultureInfo.InvariantCulture),
            Picker p => "Picker " + (p.Title ?? name) + ": " + (p.SelectedIndex >= 0 ? p.Items[p.SelectedIndex] : "-") + " {" + string.Join(" | ", p.Items) + "}",
            DatePicker d => "DatePicker " + name + ": " + d.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            TimePicker t => "TimePicker " + name + ": " + t.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture),
            ActivityIndicator a when a.IsRunning => "(busy)",
            _ => null,
        };
    }
}
