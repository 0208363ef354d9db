/*
 * Each of the three bindable properties routes its change into Populate, which empties Children
 * and rebuilds them all. A change of ItemsSource first moves the CollectionChanged handler from
 * the old collection to the new one, so only the current collection can start a rebuild. Nothing
 * is kept between rebuilds: every item's view is created anew and bound to its item.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Controls
{
    /// <summary>
    /// Stacks one view per item of ItemsSource, made from the template that ItemTemplateSelector
    /// picks for the item, else from ItemTemplate. A ViewCell template gives its View. The views
    /// are made again whenever the list or its content changes.
    /// </summary>
    public class RepeaterView<T> : StackLayout
    {
        /// <summary>
        /// An ItemsSource that implements INotifyCollectionChanged, such as
        /// ObservableCollection&lt;T&gt;, rebuilds the views on each add, remove or reset; a plain
        /// list rebuilds only when the property is set again.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<T>), typeof(RepeaterView<T>), null,
                propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView<T>)bindable).OnItemsSourceChanged(oldValue, newValue));
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeaterView<T>), null,
                propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView<T>)bindable).Populate());
        public static readonly BindableProperty ItemTemplateSelectorProperty =
            BindableProperty.Create(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(RepeaterView<T>), null,
                propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView<T>)bindable).Populate());

        public IEnumerable<T> ItemsSource
        {
            get => (IEnumerable<T>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty);
            set => SetValue(ItemTemplateSelectorProperty, value);
        }

        private void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                // Unhooking keeps a replaced collection from rebuilding this view when it changes
                // later.
                oldItems.CollectionChanged -= OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += OnCollectionChanged;
            }
            Populate();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Populate();
        }

        private void Populate()
        {
            // Clearing first leaves the layout empty for a null ItemsSource, and makes every
            // change, even one added item, a full rebuild.
            Children.Clear();
            if (ItemsSource == null)
            {
                return;
            }
            foreach (T item in ItemsSource)
            {
                // A null selector, or a null from it, falls back to ItemTemplate.
                DataTemplate template = ItemTemplateSelector?.SelectTemplate(item, this) ?? ItemTemplate;
                // An item with no template is skipped, so Children can hold fewer views than
                // ItemsSource has items.
                if (template == null)
                {
                    continue;
                }
                object content = template.CreateContent();
                // Content that is neither a ViewCell nor a View makes this cast throw.
                View view = content is ViewCell cell ? cell.View : (View)content;
                // Bindings in the template then resolve against the item itself.
                view.BindingContext = item;
                Children.Add(view);
            }
        }
    }
}
