/*
 * Checks acquisition end to end. A voltage written to the stub's input file must come out of ADCX
 * on its channel, a reading handed to frmMain must pass the calibration polynomial and the math
 * function, and output check boxes must reach the stub as one byte. Tests that set ADX24_INPUT
 * clear it in finally, so no later test finds a device.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static SOLSATOR.Tests.Helpers;

namespace SOLSATOR.Tests
{
    public class AcquisitionTests
    {
        [Fact]
        public void AVoltageOfTheInputFileComesOutOfADCXForItsRange()
        {
            string input = Path.Combine(TempDir(), "adx24.txt");
            File.WriteAllText(input, "ch3: 0.4\n");
            Environment.SetEnvironmentVariable("ADX24_INPUT", input);
            try
            {
                ADCX adcx = new ADCX();
                adcx.OpenDevice(adcx.GetSerialNumberString(0));
                adcx.SetActive(1, false);
                adcx.SetActive(3, true);
                // Range 3 is unipolar, so the stub sends round(0.4 / 0.625 · 16777216) = 10737418,
                // and the six-decimal assert needs ADCX to scale that back to 0.4.
                adcx.SetVoltageRange(3);     // 0..0.625 V
                adcx.SetSamplesPerSecond(10);
                adcx.MStart();
                Stopwatch sw = Stopwatch.StartNew();
                // Gives up after 5 s, so if the queue is still empty the Dequeue below throws
                // instead of the test hanging.
                while (adcx.qADC_Val_Averaged[3].Count == 0 && sw.ElapsedMilliseconds < 5000)
                {
                    System.Threading.Thread.Sleep(50);
                    adcx.Receive();
                }
                Assert.Equal(0.4, adcx.qADC_Val_Averaged[3].Dequeue(), 6);
                adcx.CloseDevice();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADX24_INPUT", null);
            }
        }

        [Theory]
        [InlineData(0, 1.0, 3.75)]                  // c0 + c1 x + c2 x² + c3 x³
        [InlineData(1, 1.0, 0.266666666667)]
        [InlineData(2, 1.0, 1.32175583998)]
        [InlineData(3, 1.0, 0.574031267728)]
        [InlineData(4, 1.0, 42.5210820000628)]
        [InlineData(5, 1.0, 5623.41325190349)]
        [InlineData(10, 1.0, 1.93649167310371)]
        [InlineData(11, -2.0, 3.0)]
        [InlineData(7, 1.0, 3.75)]                  // no such function: f0
        public void AReadingGoesThroughTheCalibrationPolynomialAndTheMathFunction(int function, double x, double value)
        {
            // With c0 = 1, c1 = 2, c2 = 0.5 (written with a decimal comma) and c3 = 0.25, x = 1
            // gives 3.75. x = −2 gives 1 − 4 + 2 − 2 = −3, which function 11 turns into 3.
            frmMain f = MainWindow(TempDir(), "program_mode: adx",
                "[01][01]c0: 1", "[01][01]c1: 2", "[01][01]c2: 0,5", "[01][01]c3: 0.25", "[01][01]f: " + function);
            Reading(f, x);
            Assert.Equal(value, Get<Testcell>(f, "tc1").dc[0].rowBuffer, 9);
        }

        [Fact]
        public void TheOutputBoxesReachTheDeviceAsOneByte()
        {
            string input = Path.Combine(TempDir(), "adx24.txt");
            File.WriteAllText(input, "");
            Environment.SetEnvironmentVariable("ADX24_INPUT", input);
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            try
            {
                frmMain f = MainWindow(TempDir(), "program_mode: adx");
                Call(f, "Connect");
                // Redirected only after Connect, so just the bytes written for the check boxes are
                // captured.
                Console.SetOut(printed);
                Get<CheckBox>(f, "chkOUT1").Checked = true;
                Get<CheckBox>(f, "chkOUT5").Checked = true;
            }
            finally
            {
                Console.SetOut(console);
                Environment.SetEnvironmentVariable("ADX24_INPUT", null);
            }
            // Outputs 1 and 5 sit in bits 7 and 0 of the stub's byte, so together they print 0x81.
            Assert.EndsWith("0x81", printed.ToString().Trim());
        }
    }
}
