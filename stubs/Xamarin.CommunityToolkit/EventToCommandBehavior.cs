// Stand-in for Xamarin.CommunityToolkit's EventToCommandBehavior: runs Command when the attached
// element raises the event named by EventName.
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Behaviors
{
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
            propertyChanged: (b, o, n) => ((EventToCommandBehavior)b).Hook());

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        private VisualElement element;
        private EventInfo hookedEvent;
        private Delegate handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            element = bindable;
            // A behavior is not in the visual tree, so it takes the element's binding context.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnElementBindingContextChanged;
            Hook();
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            Unhook();
            bindable.BindingContextChanged -= OnElementBindingContextChanged;
            element = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnElementBindingContextChanged(object sender, EventArgs e) => BindingContext = element.BindingContext;

        private void Hook()
        {
            Unhook();
            if (element == null || string.IsNullOrEmpty(EventName))
            {
                return;
            }
            hookedEvent = element.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{element.GetType().Name} has no event '{EventName}'.");
            handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(hookedEvent.EventHandlerType, this);
            hookedEvent.AddEventHandler(element, handler);
        }

        private void Unhook()
        {
            if (hookedEvent != null)
            {
                hookedEvent.RemoveEventHandler(element, handler);
            }
            hookedEvent = null;
            handler = null;
        }

        /// <summary>
        /// Command always runs with a null parameter, and only when CanExecute(null) is true. The
        /// toolkit's EventToCommandBehavior instead passes CommandParameter, or the event args run
        /// through EventArgsConverter. Neither property exists here.
        /// </summary>
        private void OnEvent(object sender, EventArgs e)
        {
            var command = Command;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
