/*
 * Carries one CardNOParameters object to event handlers. The object is held by reference, so
 * handlers see, and can change, the same instance the sender holds.
 */
using System;

namespace SOLRINIX.Device.UHFReader
{
    /// <summary>
    /// UHFReaderから挿入したデータのパラメータのクラスです。
    /// </summary>
    public sealed class CardNOReceivedEventArgs : EventArgs
    {
        private CardNOParameters _card;
        /// <summary>
        /// 読取ったデータのパラメータ
        /// </summary>
        public CardNOParameters Card
        {
            get { return _card; }
            set { _card = value; }
        }
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public CardNOReceivedEventArgs(CardNOParameters value)
        {
            Card = value;
        }
    }
}
