/*
 * COM type declarations for the part of PowerPoint's interop surface this program uses: a pointer
 * color, four slide-show event delegate shapes and the slide page size. The Guid and
 * TypeIdentifier attributes bind each local type to its PowerPoint counterpart. Members are
 * reached through their DispId numbers, so those values must match PowerPoint and must not be
 * edited.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("91493452-5A91-11CF-8700-00AA0060263B"), DefaultMember("RGB"), TypeIdentifier, ComImport]
    public interface ColorFormat
    {
        /// <summary>
        /// DispId 0 marks RGB as the default member, matching the DefaultMember attribute on the
        /// interface.
        /// </summary>
        [DispId(0)]
        int RGB { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In] set; }
    }

    /// <summary>
    /// Each delegate's parameters match the ObjApp_SlideShow* handlers in the Microsoft controller.
    /// </summary>
    [TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.EApplication_SlideShowBeginEventHandler")]
    public delegate void EApplication_SlideShowBeginEventHandler([In, MarshalAs(UnmanagedType.Interface)] SlideShowWindow Wn);
    [TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.EApplication_SlideShowEndEventHandler")]
    public delegate void EApplication_SlideShowEndEventHandler([In, MarshalAs(UnmanagedType.Interface)] Presentation Pres);
    [TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.EApplication_SlideShowNextClickEventHandler")]
    public delegate void EApplication_SlideShowNextClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] SlideShowWindow Wn, [In, MarshalAs(UnmanagedType.Interface)] Effect nEffect);
    [TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.EApplication_SlideShowNextSlideEventHandler")]
    public delegate void EApplication_SlideShowNextSlideEventHandler([In, MarshalAs(UnmanagedType.Interface)] SlideShowWindow Wn);

    [Guid("91493466-5A91-11CF-8700-00AA0060263B"), TypeIdentifier, ComImport]
    public interface PageSetup
    {
        /// <summary>
        /// SetPowerPointSize reads both sizes and can overwrite SlideWidth through this setter.
        /// </summary>
        [DispId(2004)]
        float SlideHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)] [param: In] set; }
        [DispId(2005)]
        float SlideWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)] [param: In] set; }
    }
}
