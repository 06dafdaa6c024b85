/*
 * Keeps a view model display name in one static field, so SetName on any instance changes what
 * DisplayName returns for all of them.
 */
using GalaSoft.MvvmLight;

namespace CertifSpec.ViewModel
{
    public static class ViewModelBaseExtension
    {
        #region public fields
        public static string _Name =null;
        #endregion

        #region public methods
        public static void SetName(this ViewModelBase vmb, string str)
        {
            _Name = str;
        }
        #endregion

        #region public methods
        
        public static string DisplayName(this ViewModelBase vmb)
        {
            return _Name;
        }
        #endregion
    }
}
