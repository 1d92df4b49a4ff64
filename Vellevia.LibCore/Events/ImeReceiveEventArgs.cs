/*
 * Event data carrying one input string, set by the constructor and replaceable through InputStr.
 */
using System;

namespace Vellevia.LibCore.Events
{
    public class ImeReceiveEventArgs : EventArgs
    {
        private string _inputStr;
        public ImeReceiveEventArgs(string inputStr)
        {
            _inputStr = inputStr;
        }

        public string InputStr { get=>_inputStr; set=> _inputStr=value; }
    }
}
