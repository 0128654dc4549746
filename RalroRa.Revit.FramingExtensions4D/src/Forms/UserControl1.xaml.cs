/*
 * Code-behind for a WPF window that exposes one bindable EndType property and raises
 * PropertyChanged whenever it is set.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RalroRa.Revit.FramingExtensions4D.Forms
{
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Starts at _0Y2X. The setter notifies even when the new value equals the old one.
        /// </summary>
        FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;
        public FramingJoins.FrameEndType EndType
        {
            get { return _endType; }
            set
            {
                _endType = value;
                RaisePropertyChanged("EndType");
            }

        }


        #region Properties
        #endregion Properties


        #region INotifyPropertyChanged Member
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion INotifyPropertyChanged Member

        #region NotifyPropertyChanged
        /// <summary>
        /// Allows you to set a change to bindable variable.
        /// </summary>
        /// <param name="propertyName">Holds value, which will be changed</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot cause a null reference.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion NotifyPropertyChanged
    }
}
