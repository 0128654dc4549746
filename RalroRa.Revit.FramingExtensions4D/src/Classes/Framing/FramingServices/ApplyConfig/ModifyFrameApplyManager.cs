/*
 * Applies one frame configuration to a list of frames, either when the window's OK button is
 * clicked or through the OnApply override. Both paths pass RunUpdate to the executor looked up
 * under "Ac.FramingTaskExecutor", and both return early when the list is empty. RunUpdate takes
 * the first frame's settings as the defaults for every frame. For each frame it writes those
 * defaults, runs a FramingUpdater and regenerates the document, while showing a running count on
 * the progress bar. If a run throws, the progress bar is hidden and the exception is passed to the
 * exception handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RalroRa.Common.Excecutors.AppDomainBasedStatic;
using RalroRa.ElementUtils;
using RalroRa.ProgressBar;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Revit.FramingExtensions4D.Forms;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices.ApplyConfig
{
    public class ModifyFrameApplyManager : ApplyConfigurationManager
    {
        /// <summary>
        /// Frames to update, in list order; the first entry also supplies the configuration applied
        /// to all of them.
        /// </summary>
        private readonly List<TotalFrame> _framesToUpdate;

        public ModifyFrameApplyManager(MainWindow window, Autodesk.Revit.UI.UIApplication uiApp, List<TotalFrame> framesToUpdate) : base(window, uiApp)
        {
            _framesToUpdate = framesToUpdate;
            // The OK button runs the update directly, without refreshing or hiding the window the
            // way OnApply does.
            window.buttonOk.Click += ButtonOkOnClick;
        }

        private void ButtonOkOnClick(object sender, RoutedEventArgs e)
        {
            // If no executor is returned for this key, the null-conditional call skips the update
            // without raising an error.
            TaskExecutor.GetModellesFramingTaskExecutor("Ac.FramingTaskExecutor")
                ?.Invoke(() =>
                {
                    try
                    {
                        if (_framesToUpdate.Count == 0)
                        {
                            return;
                        }

                        RunUpdate();
                    }
                    catch (Exception e)
                    {
                        Progress.Hide();
                        Ac.Gui.Forms.ExceptionHandler.Show(e);
                    }
                });
        }

        protected override void OnApply()
        {
            try
            {
                if (_framesToUpdate.Count == 0)
                {
                    return;
                }
                // Refreshes the window's frame model from the document before the window is hidden
                // for the run; it is shown again once the run has ended, whether it succeeded or not.
                _window?.WPF?.UpdateTotalFrameModel(_uiDoc.Document);
                _window?.Hide();
                try
                {
                    TaskExecutor.GetModellesFramingTaskExecutor("Ac.FramingTaskExecutor")
                        ?.Invoke(() =>
                        {
                            RunUpdate();
                        });
                }
                catch (Exception e)
                {
                    Progress.Hide();
                    Ac.Gui.Forms.ExceptionHandler.Show(e);
                }
                finally
                {
                    _window?.Show();
                }
            }
            catch
            {
            }
        }

        private void RunUpdate()
        {
            // Indexing [0] needs a non-empty list, which both callers check before calling
            // RunUpdate.
            var firstFrameConfig = _framesToUpdate[0];
            var defaultConfig =
                TotalWallFrameToDefaultFrameInfoUtils.ConvertToXml(firstFrameConfig);
            int count = 1;
            int totalLength = _framesToUpdate.Count;
            FramingUpdater.StartProgress(true);
            foreach (var updateFrame in _framesToUpdate)
            {
                // count starts at 1 and is post-incremented, so three frames show 1/3, then 2/3,
                // then 3/3.
                Progress.SetStatus($"{count++}/{totalLength}");
                FrameDefaultUtilities.SetDefaultSettingsToFrame(_uiDoc.Document, updateFrame, updateFrame.FramingHost.ParentHost, defaultConfig);

                new FramingUpdater(updateFrame.FramingHost, updateFrame)
                {
                    IsApplyManagerUpdater = true
                }.UpdateFrame(updateFrame);
                DocumentRefreshUtils.RegenerateDocument(_uiDoc.Document);
            }

            // The progress bar is hidden here only when the loop finishes; if an update throws,
            // the callers' catch blocks hide it instead.
            if (Progress.IsShown)
            {
                Progress.Hide();
            }
        }
    }
}
