using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using RalroRa.CommonControls.LoadFamilies;
using RalroRa.CommonControls.Services;
using RalroRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using RalroRa.Wpf.Extensions.Base;
using RalroRa.Wpf.Extensions.ObservableCollections;
using RalroRa.Wpf.Styles;
using Xunit;

namespace RalroRa.Tests
{
    public class WpfPartsTests
    {
        [Fact]
        public void ThemesAreRegisteredByType()
        {
            var themes = new AvailableThemeResources();
            Assert.IsType<CommonTheme>(themes.CommonResources);
            Assert.IsType<LightTheme>(themes.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(themes.ThemesResources[ThemeType.Dark]);
        }

        [Fact]
        public void LocalAndWebFlagsStayExclusiveInTheColumnCaptionsModel()
        {
            var model = new MultiSelectItemsWithColumnCaptions<string>
            {
                Items = new List<SelectItemModel<string>> { new SelectItemModel<string>("family", true, true) }
            };
            var row = model.Items[0];
            Assert.Equal((false, true), (row.IsSelectedLoad, row.IsSelectedWebLoad));
            row.IsSelectedLoad = true;
            Assert.Equal((true, false), (row.IsSelectedLoad, row.IsSelectedWebLoad));
        }

        [Fact]
        public void RelayCommandAsksItsPredicate()
        {
            bool allowed = false;
            var ran = new List<object>();
            var command = new RelayCommand(ran.Add, _ => allowed);
            int changes = 0;
            command.CanExecuteChanged += (s, e) => changes++;

            Assert.False(command.CanExecute(null));
            allowed = true;
            command.OnCanExecuteChanged();
            Assert.True(command.CanExecute(null));
            command.Execute("x");
            Assert.Equal(1, changes);
            Assert.Equal(new object[] { "x" }, ran);
        }

        [Fact]
        public void ObservableCollectionExForwardsChangesOfItemsItHolds()
        {
            var collection = new ObservableCollectionEx<SelectItemModel<int>>();
            var kept = new SelectItemModel<int>(1, false, false);
            var removed = new SelectItemModel<int>(2, false, false);
            collection.Add(kept);
            collection.Add(removed);
            collection.Remove(removed);
            var senders = new List<object>();
            collection.ItemPropertyChanged += (sender, e) => senders.Add(sender);

            kept.IsSelectedLoad = true;
            removed.IsSelectedLoad = true;

            Assert.Equal(new object[] { kept, kept }, senders);
        }

        [Fact]
        public void RepositoryPathSettingsRoundTrip()
        {
            var directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var shower = new ConfigurePathsShower().SetRepositoryDirectory(directory).SetInitialPersonalPath("/data/personal");

            Assert.Equal(new[] { "/data/personal" }, shower.CreateDockSettingsProvider().Load().Configs);
            Assert.Equal("/data/personal", ConfigurePathsController.Create().SetDirectoryPath(directory).GetActiveLocation());
            Assert.Null(ConfigurePathsController.Create().SetDirectoryPath(directory + "-none").GetActiveLocation());
        }
    }
}
