/*
 * Drives the module end to end through the example's Host: each test builds a Run, which starts a
 * fresh module with a CONTROL value, applies typed input lines and records every printed output
 * change with the seconds since the Run started. Assertions then filter those records by prefix,
 * mostly the TX$ sends. Timed tests sleep the test thread while the module's waits run on timer
 * threads, which call the print callback from there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

/// <summary>Starts the module as the example's host does and records its output changes with the seconds they came at.</summary>
sealed class Run
{
    /// <summary>
    /// A field initializer, so the clock starts before the Host below is built, and every time
    /// counts from the module's start.
    /// </summary>
    readonly Stopwatch clock = Stopwatch.StartNew();
    /// <summary>
    /// Timer threads add to this list, so each read and write locks it.
    /// </summary>
    readonly List<(double At, string Line)> seen = new();
    readonly Host host;

    public Run(ushort control = 0) => host = new Host(control, line => { lock (seen) seen.Add((clock.Elapsed.TotalSeconds, line)); });

    public Run Do(params string[] inputs)
    {
        foreach (var input in inputs) host.Apply(input);
        return this;
    }

    public (double At, string Line)[] Sent(string prefix = "TX$ = ")
    {
        // The default prefix keeps only TX$ sends; Lines("") in the status test passes an empty
        // prefix to keep every line.
        lock (seen) return seen.Where(s => s.Line.StartsWith(prefix)).ToArray();
    }

    public string[] Lines(string prefix = "TX$ = ") => Sent(prefix).Select(s => s.Line).ToArray();

    public (double At, string Line)[] AfterSeconds(double seconds)
    {
        // Sleeps until the given time since the Run started, not for that long from now, and
        // returns at once if it has passed. For example, AfterSeconds(9.5) and then
        // AfterSeconds(11) on one Run waits about 1.5 s more.
        Thread.Sleep((int)Math.Max(0, seconds * 1000 - clock.ElapsedMilliseconds));
        return Sent();
    }
}

public class JobTests
{
    [Fact]
    public void StartFramesWithControlAndSetsDefaults()
    {
        // CONTROL 1 frames the same command in $ signs, and 2 frames it in angle brackets.
        Assert.Equal(new[] { "TX$ = $S1$" }, new Run(1).Do("BASIC_SINGLE1").Lines());
        Assert.Equal(new[] { "TX$ = <S1>" }, new Run(2).Do("BASIC_SINGLE1").Lines());
        // With nothing set, these show the module's default PIP location and inputs.
        Assert.Equal(new[] { "TX$ = <PPBR>", "TX$ = <SS1>", "TX$ = <PPBR1>" }, new Run().Do("BASIC_PIP", "ADV_SIDEBYSIDE", "ADV_PIP").Lines());
    }

    [Fact]
    public void BasicLayoutsSendTheirCommands()
    {
        var run = new Run().Do("BASIC_SINGLE1", "BASIC_SINGLE2", "BASIC_SIDEBYSIDE", "BASIC_BIGANDSMALL", "PIP_LOCATION 4", "BASIC_PIP");
        Assert.Equal(new[] { "TX$ = <S1>", "TX$ = <S2>", "TX$ = <SS>", "TX$ = <BS>", "TX$ = <PPBL>" }, run.Lines());
    }

    [Fact]
    public void AdvancedLayoutsUseTheSetValues()
    {
        // PIP_LOCATION 2 gives TL, and each advanced command appends the chosen input, so PIP
        // gives <PPTL2>.
        var run = new Run().Do("PIP_LOCATION 2", "ADV_LEFT_INPUT 2", "ADV_BACKGROUND_INPUT 2", "ADV_SIDEBYSIDE", "ADV_BIGANDSMALL", "ADV_PIP");
        Assert.Equal(new[] { "TX$ = <SS2>", "TX$ = <BS2>", "TX$ = <PPTL2>" }, run.Lines());
    }

    [Fact]
    public void PictureControlsSendTheirCommands()
    {
        Assert.Equal(new[] { "TX$ = <SW>", "TX$ = <BLK>", "TX$ = <SHW>" }, new Run().Do("SWAP", "BLACK", "SHOW").Lines());
    }

    [Fact]
    public void UpkeepSendsItsCommandsOnTime()
    {
        // Both Runs start together, so their timers overlap and the single 15 s sleep below covers
        // the factory reset.
        var reboot = new Run().Do("SAVEASDEFAULT", "REBOOTDEVICE");
        var factory = new Run().Do("FACTORYDEFAULT");
        // At 9.5 s the reboot's GET has not come yet; by 11 s it has.
        Assert.Equal(new[] { "TX$ = <SAVE>", "TX$ = <RST>" }, reboot.AfterSeconds(9.5).Select(s => s.Line));
        Assert.Equal(new[] { "TX$ = <SAVE>", "TX$ = <RST>", "TX$ = <GET>" }, reboot.AfterSeconds(11).Select(s => s.Line));

        var sent = factory.AfterSeconds(15);
        Assert.Equal(new[] { "TX$ = <RSTR>", "TX$ = <RST>", "TX$ = <GET>" }, sent.Select(s => s.Line));
        Assert.InRange(sent[1].At, 3.9, 5);
        Assert.InRange(sent[2].At, 13.9, 15);
    }

    [Fact]
    public void PollingAnswersAReplyOncePerWaitOrAfterACommand()
    {
        // The second ACK adds no GET, since one GET is sent per wait; the SWAP command lets the
        // next ACK poll again.
        var run = new Run().Do("POLL 1", "RX$ ACK\\r", "RX$ ACK\\r", "SWAP", "RX$ ACK\\r");
        Assert.Equal(new[] { "TX$ = <GET>", "TX$ = <GET>", "TX$ = <SW>", "TX$ = <GET>" }, run.Lines());
    }

    [Fact]
    public void StatusReplySetsTheFeedback()
    {
        var run = new Run().Do(
            "RX$ FX3 => 1.2\\rFPGA => 3.4\\rEDID => 1080p\\rCAM => 1920x1080\\rCONT => 1280x720\\rVIEW => PPTL2\\rBLACK enabled\\rACK\\r",
            "RX$ VIEW => BS2\\rBLACK disabled\\rACK\\r");
        // The values keep the space after "=>", which gives two spaces after "=". The second reply
        // lacks those lines, so they go back to "-". BACKGROUND_INPUT_FB is still 2 and outputs
        // report only changes, so it appears once.
        Assert.Equal(new[]
        {
            "FX3_FIRMWARE =  1.2", "FPGA_FIRMWARE =  3.4", "EDID =  1080p", "SOURCE1_RES =  1920x1080", "SOURCE2_RES =  1280x720",
            "BLACK_FB = 1", "PIP_FB = 1", "BACKGROUND_INPUT_FB = 2", "PIP_LOCATION_FB = 2",
            "FX3_FIRMWARE = -", "FPGA_FIRMWARE = -", "EDID = -", "SOURCE1_RES = -", "SOURCE2_RES = -",
            "BLACK_FB = 0", "PIP_FB = 0", "BIGANDSMALL_FB = 1", "LEFT_INPUT_FB = 2",
        }, run.Lines(""));
    }

    [Fact]
    public void OutOfRangeValuesAreTracedAndKeepTheOldOnes()
    {
        var traced = new StringWriter();
        var console = Console.Out;
        // Traces go straight to the console, so it is redirected to capture them. The finally
        // block restores it because Console.Out is shared by the whole process.
        Console.SetOut(traced);
        Run run;
        try
        {
            run = new Run().Do("PIP_LOCATION 1", "ADV_LEFT_INPUT 2", "ADV_BACKGROUND_INPUT 2",
                "PIP_LOCATION 5", "PIP_LOCATION 0", "ADV_LEFT_INPUT 3", "ADV_BACKGROUND_INPUT 0", "ADV_SIDEBYSIDE", "ADV_PIP");
        }
        finally { Console.SetOut(console); }
        // The rejected values leave location 1 (TR) and input 2 in force.
        Assert.Equal(new[] { "TX$ = <SS2>", "TX$ = <PPTR2>" }, run.Lines());
        Assert.Contains("Error: PIP_location value should be between 1 and 4", traced.ToString());
        Assert.Contains("Error: ADV_Left_Input value should be 1 or 2", traced.ToString());
        Assert.Contains("Error: ADV_Background_Input value should be 1 or 2", traced.ToString());
    }

    [Fact]
    public void RepliesDoNotPollWithPollLowOrWhenTheyHoldStatus()
    {
        var run = new Run().Do("RX$ ACK\\r", "POLL 1", "RX$ VIEW => S1\\rACK\\r");
        // Neither the ACK sent while POLL is low nor the reply that carries status adds a GET
        // beyond this one. The VIEW line still sets the feedback.
        Assert.Equal(new[] { "TX$ = <GET>" }, run.Lines());
        Assert.Equal(new[] { "SINGLE1_FB = 1" }, run.Lines("SINGLE1_FB"));
    }
}
