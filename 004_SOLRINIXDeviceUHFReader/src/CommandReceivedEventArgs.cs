/*
 * Carries one CommandParameters object to event handlers. It is held by reference, so changes a
 * handler makes to it show in the sender's object, and the setter can replace it.
 */
using System;

namespace SOLRINIX.Device.UHFReader
{
    /// <summary>
    /// UHFReaderから受け取ったデータのパラメータを持つクラスです
    /// </summary>
    public sealed class CommandReceivedEventArgs : EventArgs
    {
        private CommandParameters _command;
        /// <summary>
        /// 受信したコマンドのパラメータを設定するか、受信します
        /// </summary>
        public CommandParameters Command
        {
            get { return _command; }
            set { _command = value; }
        }
        /// <summary>
        /// 指定したコマンドパラメータに基づき、コマンドのパラメータのクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CommandReceivedEventArgs(CommandParameters value)
        {
            Command = value;
        }
    }
}
