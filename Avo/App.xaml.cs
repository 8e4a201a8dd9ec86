/*
 * Holds a size-capped stack and the startup hook. SpecialStack keeps its newest item first in a
 * linked list and drops the oldest from the back when a push exceeds MaxItems. OnStartup turns the
 * first activation argument into a local path, stores it in Properties as FileToOpen, then runs
 * the base startup.
 */
using System;
using System.Collections.Generic;
using System.Windows;


namespace Avo
{
    class SpecialStack<T>
    {
        private readonly System.Collections.Generic.LinkedList<T> items;

        public int MaxItems { get; private set; }

        public int Count
        {
            get { return items.Count; }
        }

        public SpecialStack(int maxitems)
        {
            items = new LinkedList<T>();
            MaxItems = maxitems;
        }

        public void Push(T item)
        {
            items.AddFirst(item);

            // The trim happens after the add, so with MaxItems 3 a fourth push drops the oldest
            // item, and with MaxItems 0 the new item itself is dropped.
            if (Count > MaxItems)
            {
                items.RemoveLast();
            }
        }

        public T Pop()
        {
            // Pop and PopLast throw on an empty stack, because First and Last are then null.
            T item = items.First.Value;
            items.RemoveFirst();
            return item;
        }

        public T PopLast()
        {
            T item = items.Last.Value;
            items.RemoveLast();
            return item;
        }
    }

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {

            if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null && AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null)
            {
                if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData.Length > 0)
                {
                    string arg = null;

                    try
                    {
                        arg = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                        // A relative path or plain text makes the Uri constructor throw, and the
                        // empty catch then leaves FileToOpen unset.
                        Uri uri = new Uri(arg);

                        //If conversion was successful
                        arg = uri.LocalPath;

                        Properties["FileToOpen"] = arg;
                    }

                    catch (Exception)
                    {
                    }
                }
            }
            
            base.OnStartup(e);
        }


    }
}
