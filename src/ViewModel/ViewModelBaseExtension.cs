/*
 * Keeps each view model's display name beside the instance, so DisplayName returns the name that
 * SetName gave that instance.
 */
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;

namespace CertifSpec.ViewModel
{
    public static class ViewModelBaseExtension
    {
        #region public fields
        public static readonly ConditionalWeakTable<ViewModelBase, string> _Name = new ConditionalWeakTable<ViewModelBase, string>();
        #endregion

        #region public methods
        public static void SetName(this ViewModelBase vmb, string str)
        {
            _Name.Remove(vmb);
            _Name.Add(vmb, str);
        }
        #endregion

        #region public methods
        
        public static string DisplayName(this ViewModelBase vmb)
        {
            string name;
            _Name.TryGetValue(vmb, out name);
            return name;
        }
        #endregion
    }
}
