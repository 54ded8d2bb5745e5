/*
 * Reapplies form resources for a chosen culture. It sets the current thread's UI culture, loads
 * the resources of the given type, applies them to every leaf control under the root by its Name,
 * and finally applies them to the root under "$this".
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.ComponentModel;

namespace EvdaVo.CoreHelper.UIHelper
{ 
    class LocalizationHelper
    {
        private static readonly object syncObj = new object();
        private static LocalizationHelper _instance
        {
            get;set;
        }

        /// <summary>
        /// The constructor is internal, so other code in the assembly can create instances besides
        /// Instance.
        /// </summary>
        internal LocalizationHelper() { }

        internal static LocalizationHelper Instance
        {
            get
            {
                if( _instance == null )
                {
                    lock( syncObj )
                    {
                        if( _instance == null )
                            _instance = new LocalizationHelper();
                    }
                }

                return _instance;
            }
        }

        internal void SetCtrlResource( Type t, Control rootCtrl, string cultureInfoName = "zh-CN" )
        {
            // The culture stays set on the thread after the call and affects later resource
            // lookups there.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo( cultureInfoName );
            ComponentResourceManager summarisedComponents = new ComponentResourceManager( t );

            foreach ( Control item in rootCtrl.Controls )
                SetSubCtrlResource( item, summarisedComponents );

            summarisedComponents.ApplyResources( rootCtrl, "$this" );
        }

        private void SetSubCtrlResource( Control parentCtrl, ComponentResourceManager res )
        {
            // Controls that have children get no resources of their own; only childless controls
            // are updated.
            if ( parentCtrl.Controls.Count > 0 )
            {
                foreach ( Control item in parentCtrl.Controls )
                    SetSubCtrlResource( item, res );
            }
            else
                res.ApplyResources( parentCtrl, parentCtrl.Name );
        }
    }
}
