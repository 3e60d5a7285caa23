/*
 * Disposable splash screen with show and hide, a progress percentage, and text slots written or
 * cleared by index or all at once.
 */
using System;

namespace Telbezo.Palplus.Base
{
    public interface ISplashScreen : IDisposable
    {
        void Show();

        void Hide();

        int ProgressPercent { get; set; }

        void Write( int slotIndex, string text );

        void Clear( int slotIndex );

        void Clear();
    }
}
