/*
 * Hooks hover help text and permission-based hiding onto a page's elements, then hides group boxes
 * left with nothing to show. PageElementsInit walks the page's logical tree once and runs both
 * per-element steps on each element. Each step reads an ElementTagDataModel from the element's Tag
 * and leaves untagged elements alone. A second pass collapses group boxes whose card actions the
 * permission step has hidden. Only elements already in the logical tree when PageElementsInit is
 * called are visited.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.HelpPanelControl;
using Wpf.Ui.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace PeltaZa.UxUtils;

internal static class FrameworkElementsUtils
{
    /// <summary>
    /// Walks depth-first and pre-order, so each element comes before its own descendants. The
    /// parent itself is not included. A logical child that is not a FrameworkElement, such as a
    /// plain string, is skipped along with anything below it.
    /// </summary>
    public static List<FrameworkElement> GetAllLogicalChildren(this DependencyObject parent)
    {
        List<FrameworkElement> children = new List<FrameworkElement>();

        foreach (var child in LogicalTreeHelper.GetChildren(parent))
        {
            if (child is FrameworkElement fe)
            {
                children.Add(fe);
                children.AddRange(GetAllLogicalChildren(fe));
            }
        }

        return children;
    }

    public static void PageElementsInit(Page page)
    {
        foreach (var child in GetAllLogicalChildren(page))
        {
            // Runs before the group-box pass so that the pass sees the visibility the permission
            // step has just set.
            ElementHelpInit(child);
            ElementPermissionAccessInit(child);
        }

        // After permission/visibility updates, collapse groupboxes that contain no visible CardAction children
        TryCollapseEmptyGroupBoxes(page);
    }

    /// <summary>
    /// A group box with no CardAction descendants is left as it is. One with cards is collapsed
    /// only when none is Visible; Hidden counts as not visible. For example, three cards all
    /// collapsed by the permission step collapse their group box, but one visible card keeps it
    /// shown. This pass never makes anything visible again.
    /// </summary>
    private static void TryCollapseEmptyGroupBoxes(Page page)
    {
        try
        {
            var allElements = GetAllLogicalChildren(page);
            var groupBoxes = allElements.OfType<GroupBox>().ToList();

            foreach (var gb in groupBoxes)
            {
                var children = GetAllLogicalChildren(gb).OfType<CardAction>().Cast<FrameworkElement>().ToList();
                if (children.Count == 0) continue;

                bool anyVisible = children.Any(c => c.Visibility == Visibility.Visible);
                if (!anyVisible)
                {
                    gb.Visibility = Visibility.Collapsed;
                }
            }
        }
        catch
        {
            // non-critical UI helper: ignore failures
        }
    }

    private static void ElementHelpInit(FrameworkElement child)
    {
        if (child.Tag is ElementTagDataModel tagData)
        {
            if (tagData.HelpMessageKey != null)
            {
                // The message is looked up again on every hover, so it reflects the repository at
                // hover time. Each call adds another handler, so running PageElementsInit twice on
                // the same page makes the lookup happen twice per hover.
                child.MouseEnter += (s, e) =>
                {
                    HelpPanelControlView.SetCurrentHelpText(MessagesRepository.Instance.Get(tagData.HelpMessageKey!));
                };
            }
        }
    }

    private static void ElementPermissionAccessInit(FrameworkElement child)
    {
        if (child.Tag is not ElementTagDataModel tagData)
        {
            return;
        }

        // When both the permission and the level are Undefined, the element carries no access rule
        // and its visibility is not touched.
        if (tagData.AccessEnumUserPermission == BRIRAREN.Libs.Sessions.EnumUserPermission.Undefined && tagData.AdminLevelPermission == BRIRAREN.Libs.Sessions.EnumUserType.Undefined)
        {
            return;
        }

        bool hasPermission = UserPermissionsManager.HasAdminLevelPermission(
            PeltaZa.BL.Repository.UserSessionInfoRepository.Instance.CurrentSessionInfo,
            tagData.AccessEnumUserPermission);

        bool isInAllowedLevel = UserPermissionsManager.IsAllowedLevel(
            PeltaZa.BL.Repository.UserSessionInfoRepository.Instance.CurrentSessionInfo,
            tagData.AdminLevelPermission);

        // The element is hidden if either check fails. This step only ever collapses, so an
        // element that is already collapsed stays that way even when both checks pass.
        if (!hasPermission || !isInAllowedLevel)
        {
            child.Visibility = Visibility.Collapsed;
        }
    }
}
