/*
 * Tracks how deeply block statements are nested, so that a pair of callbacks fires only at the
 * outermost boundary: the entering action when the depth goes from 0 to 1, and the leaving action
 * when it returns to 0. Each ReportBlockEntered must be paired with a ReportBlockLeft. The depth
 * can be saved on a stack and put back later without firing either callback.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Scripting.Visitors
{
    /// <summary>
    /// Helper class to coordinate block statements that can be nested and used to identify certain parts of a statement body.
    /// Reports back through the action given in the constructor, when a nested section is entered and the first one is left.
    /// </summary>
    public class NestedSectionsCoordinator : INestedSection
    {
        private int _nestedBlockStatementsCount;
        private readonly Action _onEnteringSection;
        private readonly Action _onLeavingSection;

        /// <summary>
        /// Uses do-nothing actions, for callers that only read CurrentlyWithinSection.
        /// </summary>
        public NestedSectionsCoordinator()
            : this(() => { }, () => { })
        {
        }

        private readonly Stack<int> _backupNestedBlockStatementsCount = new Stack<int>();

        public NestedSectionsCoordinator(Action onEnteringSection, Action onLeavingSection)
        {
            if (onEnteringSection == null)
            {
                throw new ArgumentNullException(nameof(onEnteringSection));
            }

            if (onLeavingSection == null)
            {
                throw new ArgumentNullException(nameof(onLeavingSection));
            }

            _onEnteringSection = onEnteringSection;
            _onLeavingSection = onLeavingSection;
        }

        public bool CurrentlyWithinSection => _nestedBlockStatementsCount > 0;

        public void ReportBlockEntered()
        {
            _nestedBlockStatementsCount++;

            // Entering an inner block at depth 2 or more fires nothing.
            if (_nestedBlockStatementsCount == 1)
            {
                _onEnteringSection();
            }
        }

        public void ReportBlockLeft()
        {
            _nestedBlockStatementsCount--;
            // The check comes after the decrement, so on underflow the count is left at -1 when
            // the exception is thrown.
            if (_nestedBlockStatementsCount < 0)
            {
                throw new PalIllegalStateException("Leaving nested block reported more times than actually entering it.");
            }

            if (_nestedBlockStatementsCount == 0)
            {
                _onLeavingSection();
            }
        }

        public void CreateBackup()
        {
            _backupNestedBlockStatementsCount.Push(_nestedBlockStatementsCount);
        }

        public void RestoreLastBackup()
        {
            // Peek leaves the backup on the stack, so the same depth can be restored repeatedly
            // until DeleteLastBackup pops it; restoring fires no callbacks.
            _nestedBlockStatementsCount = _backupNestedBlockStatementsCount.Peek();
        }

        public void DeleteLastBackup()
        {
            _backupNestedBlockStatementsCount.Pop();
        }
    }
}
