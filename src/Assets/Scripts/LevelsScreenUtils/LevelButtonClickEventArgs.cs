/*
 * Event payload pairing the clicked LevelButton with its level Guid; LevelsButtonPanel raises it
 * and LevelsButtonProcessor reads both.
 */
using System;

namespace Assets.Scripts.LevelsScreenUtils
{
    class LevelButtonClickEventArgs : EventArgs
    {
        public LevelButtonClickEventArgs(LevelButton levelButton, Guid level)
        {
            LevelButton = levelButton;
            Level = level;
        }

        public LevelButton LevelButton { get; private set; }
        public Guid Level { get; private set; }
    }
}
