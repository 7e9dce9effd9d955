/*
 * These tests cover the settings dialog and ConfigInfo.LoadSettings, which read setting.xml in the
 * application folder. Each test saves the file's text first and writes it back in finally. It then
 * reloads the settings, so later tests see the file as it was.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DALVERIO.Tests
{
    public class SettingTests
    {
        static readonly string SettingFile = Path.Combine(Application.StartupPath, "setting.xml");

        [Fact]
        public void BtnSetting_SavesANewIntervalThatTheTimerUses()
        {
            string saved = File.ReadAllText(SettingFile);
            try
            {
                using (MainWindow w = new MainWindow())
                {
                    decimal shown = 0;
                    // OnDialog registers a handler for the next dialog. Here it records the shown
                    // minutes, sets 90 and presses save.
                    MainWindow.OnDialog(d =>
                    {
                        NumericUpDown minutes = (NumericUpDown)d.Controls.Find("numTimer", true)[0];
                        shown = minutes.Value;
                        minutes.Value = 90;
                        ((Button)d.Controls.Find("btnSave", true)[0]).PerformClick();
                    });
                    w.Click("btnSetting");

                    // The dialog opened with the current 30-minute setting.
                    Assert.Equal(30, shown);
                    // 90 minutes × 60 000 ms = 5 400 000 ms is stored in the timer element.
                    Assert.Contains("<timer>5400000</timer>", File.ReadAllText(SettingFile));
                    // Zeroing _Timer first proves that the reloaded value came from the file.
                    ConfigInfo._Timer = 0;
                    ConfigInfo.LoadSettings();
                    Assert.Equal(5400000, ConfigInfo._Timer);
                    Assert.Equal(5400000, w.Get<Timer>("timer1").Interval);
                    // A changed interval starts a pass at once.
                    Assert.Equal("5", w.Cell("spdCucdList", w.RowOf("spdCucdList", "A45CUCD", "24065"), "DATACNT"));
                    // The status bar's next minute counts the hours too.
                    typeof(frmMain).GetMethod("timer0_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { null, null });
                    // One tick right after the change shows the 90-minute interval less one
                    // minute, not the 29 seen with 30 minutes.
                    Assert.Equal("남은 시간 : 89 분", w.Get<ToolStripStatusLabel>("statusTimeDiff").Text);
                }
            }
            finally
            {
                File.WriteAllText(SettingFile, saved);
                ConfigInfo.LoadSettings();
            }
        }

        [Fact]
        public void LoadSettings_WithoutTimer_Throws()
        {
            string saved = File.ReadAllText(SettingFile);
            try
            {
                // The file has no timer element.
                File.WriteAllText(SettingFile, "<root><backupDeleteIntevar>60</backupDeleteIntevar></root>");
                // A missing timer element makes LoadSettings throw a NullReferenceException.
                Assert.Throws<NullReferenceException>(() => ConfigInfo.LoadSettings());
            }
            finally
            {
                File.WriteAllText(SettingFile, saved);
                ConfigInfo.LoadSettings();
            }
        }
    }
}
