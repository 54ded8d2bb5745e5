/*
 * Base for view-bound objects: subclasses call Notify with a property name to raise
 * PropertyChanged, and any exception a subscriber throws is caught and discarded.
 */
using System;
using System.ComponentModel;

namespace EvdaVo.Contrlers
{
    public class modalBase:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void Notify(String propertyName)
        {
            try
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception ex)
            {
            }
        }


    }
}
