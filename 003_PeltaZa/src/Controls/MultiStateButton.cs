/*
 * Extends IconicButton with three icons, one per EnumMultiButton state. SetState records the state
 * and swaps the matching icon into the inherited grid, and each base Clicked is routed to
 * ClickedFirstState, ClickedSecondState or ClickedMultiState according to CurrentState. Clicking
 * never changes the state, so a handler that wants another icon must call SetState.
 */
using PeltaZa.BL.Enums;
using System;
using System.Windows;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls
{
    internal class MultiStateButton : IconicButton
    {
        public EnumMultiButton CurrentState { get; private set; }

        public event EventHandler? ClickedFirstState = (a, b) => { };

        public event EventHandler? ClickedMultiState = (a, b) => { };

        public event EventHandler? ClickedSecondState = (a, b) => { };


        private IconElement _firstState;
        private IconElement _secondState;
        private IconElement _multiState;

        public MultiStateButton(IconElement firstState, IconElement secondState, IconElement multiState) : base(firstState)
        {
            _firstState = firstState;
            _secondState = secondState;
            _multiState = multiState;

            // The base constructor already shows firstState; this sets CurrentState and reapplies
            // the foreground through CheckEnabled.
            SetState(EnumMultiButton.FirstState);

            IsEnabledChanged += MultiStateButton_IsEnabledChanged;
            Clicked += MultiStateButton_Clicked;
        }

        private void MultiStateButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs alongside the base class's handler; CheckEnabled's remove-then-add keeps the
            // mouse handlers attached once despite the double call.
            CheckEnabled();
        }
        
        private void MultiStateButton_Clicked(object? sender, EventArgs e)
        {
            // A state outside the three checked values raises none of the events.
            if (CurrentState == EnumMultiButton.FirstState)
            {
                ClickedFirstState?.Invoke(this, EventArgs.Empty);
                
                return;
            }
            
            if (CurrentState == EnumMultiButton.SecondState)
            {
                ClickedSecondState?.Invoke(this, EventArgs.Empty);

                return;
            }
            
            if (CurrentState == EnumMultiButton.MultiState)
            {
                ClickedMultiState?.Invoke(this, EventArgs.Empty);

                return;
            }
        }

        public void SetState(EnumMultiButton enumMultiButton)
        {
            CurrentState = enumMultiButton;

            ApplyIcon();
        }

        private void ApplyIcon()
        {
            if (CurrentState == EnumMultiButton.FirstState)
            {
                grid.Children.Clear();
                // Pointing _iconElement at the shown icon keeps foreground updates and the pressed
                // color on the visible icon.
                _iconElement = _firstState;
                grid.Children.Add(_iconElement);
            }
            else if (CurrentState == EnumMultiButton.SecondState)
            {
                grid.Children.Clear();
                _iconElement = _secondState;
                grid.Children.Add(_iconElement);
            }
            else if (CurrentState == EnumMultiButton.MultiState)
            {
                grid.Children.Clear();
                _iconElement = _multiState;
                grid.Children.Add(_iconElement);
            }

            // Reapplies the enabled or disabled foreground, which the newly shown icon may not
            // have yet.
            CheckEnabled();
        }
    }
}
