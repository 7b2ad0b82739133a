/*
 * An IconicButton that flips between two icons on each click and lets listeners undo the flip. A
 * click swaps the icon first and then raises the event named after the state being left. Setting
 * Cancel on the passed CancelEventArgs restores the previous icon. SetFirstState and
 * SetSecondState change the icon directly and raise no event.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls {
    internal class SwitchButton : IconicButton {
        private IconElement _firstState;
        private IconElement _secondState;
        private bool _isCurrentFirstState = true;

        /// <summary>
        /// Both events start with an empty handler, so Invoke needs no null check.
        /// </summary>
        public event EventHandler<CancelEventArgs> ClickedFirstState = new((_, _) => { });
        public event EventHandler<CancelEventArgs> ClickedSecondState = new((_, _) => { });

        public SwitchButton(IconElement firstState, IconElement secondState) : base(firstState) {
            _firstState = firstState;
            _secondState = secondState;

            Clicked += SwitchButton_Clicked;
        }

        private void SwitchButton_Clicked(object? sender, EventArgs e) {
            CancelEventArgs args = new CancelEventArgs();

            // While in the first state, a click raises ClickedFirstState after the second icon is
            // already shown.
            if (_isCurrentFirstState) {
                SetSecondState();
                ClickedFirstState.Invoke(this, args);

                if (args.Cancel) SetFirstState();
            }
            else {
                SetFirstState();
                ClickedSecondState.Invoke(this, args);

                if (args.Cancel) SetSecondState();
            }
        }

        /// <summary>
        /// Replaces the grid's only child and the base class's _iconElement together, so both stay
        /// in step.
        /// </summary>
        public void SetFirstState() {
            _isCurrentFirstState = true;

            grid.Children.Clear();
            _iconElement = _firstState;
            grid.Children.Add(_iconElement);
        }

        public void SetSecondState() {
            _isCurrentFirstState = false;

            grid.Children.Clear();
            _iconElement = _secondState;
            grid.Children.Add(_iconElement);
        }
    }

}
