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
        wfc.SetToolTip += (s, e) => e.toolTip = e.toolTip + e.iD;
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
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxCmc().Detach());
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxFmc().OCRFontNames);
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxBff().SetFilters("*.tif"));
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxSpc().ShowBrightness = true);
    }
}
