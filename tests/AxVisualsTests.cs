/*
 * Exercises the AxVisualsLib and AxMediumWeightVisualsLib wrappers with no ActiveX control behind
 * them: each test builds a wrapper and its event multicaster directly, calls the multicaster's
 * methods as a control would, and checks what handlers receive, that the wrapper is the sender,
 * and that values handlers set on ref arguments come back to the caller. The throwing checks show
 * that members reaching for the control fail with AxHost.InvalidActiveXStateException while no
 * control has been created.
 */
using System;
using System.Windows.Forms;
using AxVisualsLib;
using Xunit;

public class AxVisualsTests
{
    [Fact]
    public void WfcCallbacksReachTheWrapperAndRefValuesComeBack()
    {
        var wfc = new AxWfc();
        var relay = new AxWfcEventMulticaster(wfc);
        object sender = null;
        string message = null;
        wfc.SetMessageString += (s, e) => { sender = s; message = e.messageString; };
        // Appending the ID makes "tip" with ID 7 come back as "tip7" through the ref argument.
        wfc.SetToolTip += (s, e) => e.toolTip = e.toolTip + e.iD;
        // Negating the false passed in yields true, which shows that a handler's change reaches
        // the caller.
        wfc.EnterModal += (s, e) => e.cancel = !e.cancel;
        relay.SetMessageString("ready");
        string tip = "tip";
        relay.SetToolTip(7, ref tip);
        bool cancel = false;
        relay.EnterModal(ref cancel);
        Assert.Same(wfc, sender);
        Assert.Equal("ready", message);
        Assert.Equal("tip7", tip);
        Assert.True(cancel);
    }

    [Fact]
    public void TecNotificationsBecomeWrapperEvents()
    {
        var tec = new AxTec();
        var relay = new AxTecEventMulticaster(tec);
        object character = null;
        int selChanges = 0;
        tec.CharacterProperties += (s, e) => character = e.@char;
        tec.SelChange += (s, e) => { Assert.Same(tec, s); selChanges++; };
        relay.CharacterProperties("A");
        relay.SelChange();
        Assert.Equal("A", character);
        Assert.Equal(1, selChanges);
    }

    [Fact]
    public void MembersBeforeTheControlExistsThrow()
    {
        // These wrappers were never sited, so no control exists behind them, and a method call,
        // getter or setter alike throws instead of returning a default.
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxCmc().Detach());
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxFmc().OCRFontNames);
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxBff().SetFilters("*.tif"));
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxSpc().ShowBrightness = true);
    }
}

public class AxMediumWeightVisualsTests
{
    [Fact]
    public void ViewNotificationsReachTheWrappersAndCancelComesBack()
    {
        var bar = new AxMediumWeightVisualsLib.AxCharacterBar();
        var barRelay = new AxMediumWeightVisualsLib.AxCharacterBarEventMulticaster(bar);
        int lines = 0;
        bar.SetLineCount += (s, e) => lines = e.count;
        bar.AddRange += (s, e) => e.cancel = true;
        barRelay.SetLineCount(3);
        bool cancel = false;
        // The stub enum declares no values, so default, zero, is passed.
        barRelay.AddRange(default(MediumWeightVisualsLib.CHARACTERBARRANGE), ref cancel);
        Assert.Equal(3, lines);
        Assert.True(cancel);

        var view = new AxMediumWeightVisualsLib.AxThumbnailView();
        object removed = null;
        view.RemovePages += (s, e) => { removed = e.document; e.cancel = true; };
        bool refused = false;
        new AxMediumWeightVisualsLib.AxThumbnailViewEventMulticaster(view).RemovePages("doc", ref refused);
        Assert.Equal("doc", removed);
        Assert.True(refused);
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxMediumWeightVisualsLib.AxWorkflowBar().Detach());
    }
}
