/*
 * Holds property settings: a language code that defaults to "Ch", subtitles on, and microphone and
 * pen online flags both off. It also keeps a dictionary that maps every DrawPointerType value to
 * its own BrushModal, built in the constructor, where the marker's thickness is raised to 20.
 */
using EvdaVo.Core.Model.ShapeObject.PropertyObject;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using System;
using System.Collections.Generic;
using System.Windows;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 存储属性的数据
    /// </summary>
    public class PrepertyModal
    {


        public string LanguageType { get; set; } = "Ch";
        public bool IsShowSubtitle { get; set; } = true;
        public bool IsMicOnline { get; set; } = false;
        public bool IsPenOnline { get; set; } = false;

        public Dictionary<DrawPointerType, BrushModal> CurDrawSource = new Dictionary<DrawPointerType, BrushModal>();
        public PrepertyModal()
        {
            // Fills the dictionary with one fresh BrushModal per enum value, so an indexer lookup
            // by any DrawPointerType finds a key.
            foreach (var item in Enum.GetValues(typeof(DrawPointerType)))
                CurDrawSource.Add((DrawPointerType)item, new BrushModal());
            // This works only because the loop above has already added the DrawMarker key.
            CurDrawSource[DrawPointerType.DrawMarker].Thickness = 20; //默认马克笔20；
        }

    }
}
