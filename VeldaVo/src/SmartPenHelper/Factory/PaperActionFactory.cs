using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VeldaVo.SmartPenHelper.Factory
{
    /// <summary>
    /// Finds the paper of a page id (the PaperPage marked with it) and the action of a point on
    /// it: a button of the strip between BtnTop and BtnBottom (the first PenAction, in the order
    /// of their actions, that reports more than Ribbon), drawing inside the drawing area, and Fail
    /// anywhere else on the paper.
    /// </summary>
    internal class PaperActionFactory
    {
        private static readonly object syncObj = new object();
        private static PaperActionFactory _instance;
        internal static PaperActionFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new PaperActionFactory();
                    }
                }
                return _instance;
            }
        }

        private readonly Dictionary<int, PaperPage> Papers = new Dictionary<int, PaperPage>();
        private readonly List<PenAction> PenActions;

        private PaperActionFactory()
        {
            Type[] types = typeof(PaperActionFactory).Assembly.GetTypes();
            foreach (Type type in types)
            {
                var id = type.GetCustomAttribute<PaperPageIDAttribute>();
                if (id != null && typeof(PaperPage).IsAssignableFrom(type))
                    Papers[id.PageID] = (PaperPage)Activator.CreateInstance(type, true);
            }
            PenActions = types
                .Where(t => typeof(PenAction).IsAssignableFrom(t) && t.GetCustomAttribute<PenActionAttribute>() != null)
                .OrderBy(t => t.GetCustomAttribute<PenActionAttribute>().PenAction)
                .Select(t => (PenAction)Activator.CreateInstance(t, true))
                .ToList();
        }

        /// <summary>
        /// null when no paper has this id.
        /// </summary>
        internal PaperPage GetPaper(int pageId)
        {
            Papers.TryGetValue(pageId, out PaperPage paper);
            return paper;
        }

        internal E_PEN_ACTION GetPenAction(PaperPage paperPage, double x, double y)
        {
            if (paperPage.BtnTop <= y && y <= paperPage.BtnBottom)
            {
                foreach (PenAction action in PenActions)
                {
                    E_PEN_ACTION pen = action.GetPaperButton(paperPage, x);
                    if (pen != E_PEN_ACTION.Ribbon)
                        return pen;
                }
                return E_PEN_ACTION.Ribbon;
            }
            if (paperPage.RibbonBottom <= y && y <= paperPage.DrawBotton && paperPage.DrawLeft <= x && x <= paperPage.DrawRight)
                return E_PEN_ACTION.Draw;
            return E_PEN_ACTION.Fail;
        }
    }
}
