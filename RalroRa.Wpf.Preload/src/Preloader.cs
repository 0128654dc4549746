/*
 * Builds one object from each of several WPF libraries, which makes the runtime load their
 * assemblies and run any static and instance constructors of those types.
 */
using RalroRa.HelpWindow.ToolTipModlessWindow;
using RalroRa.TreeListViewControl.TreeListViewCustom;
using RalroRa.Wpf.Common;
using RalroRa.Wpf.Controls;
using RalroRa.Wpf.Extensions;
using RalroRa.Wpf.Styles;
using Ac.WpfControls;
using Microsoft.Xaml.Behaviors.Media;

namespace RalroRa.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// Nothing is returned or kept, so a caller sees only these loading and constructor side
        /// effects, and each call builds new objects.
        /// </summary>
        public static void Load()
        {
            var styles = new RalroRa.Wpf.Extensions.WpfStylesPreload();
            var wpfStyles = new RalroRa.Wpf.Styles.WpfStylesPreload();
            var acControls = new RalroRa.Wpf.Controls.Preload();
            var common = new RalroRa.Wpf.Common.Preload();
            var wpfControls = new Ac.WpfControls.IntegerUpDown();
            var treeListView = new RalroRa.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            var helpWindow = new RalroRa.HelpWindow.ToolTipModlessWindow.HelpItem();
            // PlaySoundAction comes from Microsoft.Xaml.Behaviors, so this line loads that library
            // as well.
            var sound = new PlaySoundAction();
        }
    }
}
