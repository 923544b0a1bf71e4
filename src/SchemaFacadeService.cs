using System.Collections.Generic;
 
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Model.Pair;
using Quest.Schema.Common.Interfaces.Model.Pair.Single;
using Quest.Schema.Common.Interfaces.Model.Pair.Multi;
using Quest.Schema.Common.Facade.Interfaces.Operations;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

namespace Quest.Schema.Common.Facade.Interfaces
{
  /// <summary>
  /// Derived services supply the operations, facades and default object sets; the level-filtered
  /// listings below work for both single-target and multi-target facades.
  /// </summary>
  public abstract class SchemaFacadeService : GlobalService
  {
    /// <summary>
    /// Община функций для работы с операциями
    /// </summary>
    /// <remarks>Не синхронизирована (при необходимости синхронизации применить декоратор)</remarks>
    public abstract OperationInfoDictionary<Operations.FacadeOperationInfoContent> Operations { get; }

    public abstract IFacade CreateFacade(Quest.Shared.Processing.Threading.MultiThreadingOptions options);

    public abstract IDependObjectManager GetDependObjectManager(ISinglePairModel pairModel, OptionsStorage options);

    /// <summary>
    /// Получить коллекцию отмеченных объектов для выпадающего списка и списка сохранения
    /// </summary>
    /// <param name="onlyNonEqual">Признак того, что брать только несовпадающие объекты</param>
    /// <returns>Коллекция кандидатов для синхронизации, -отмеченные, для формы выбора объектов</returns>
    /// <remarks>Выводит только первый уровень иерархии сравнения (то есть топы)</remarks>
    public abstract IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetComparedObjectsByDefault(IFacade facade, bool onlyNonEqual);

    /// <summary>
    /// Получить коллекцию отмеченных объектов по умолчанию
    /// </summary>
    /// <returns>Коллекция кандидатов для синхронизации - отмеченные, для дерева отчёта по сравнению</returns>
    public abstract IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetReportObjectsByDefault(IFacade facade);

    /// <summary>
    /// Получить коллекцию объектов для выпадающего списка и списка сохранения
    /// </summary>
    /// <param name="onlyNonEqual">Признак того, что выбирать только несовпадающие объекты</param>
    /// <param name="beginLevels">Массив кодов с каких уровней брать объекты (все остальные - отсекать)
    /// </param>
    /// <returns>Коллекция кандидатов для синхронизации - отмеченных</returns>
    public IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetComparedObjects(IFacade facade, bool onlyNonEqual, params byte[] beginLevels)
    {
      // The method is an iterator, so this check and the view manager lookup run only when
      // enumeration starts; a null facade fails then, not at the call.
      if (!facade.IsMutiTarget)
      {
        // Single-target rows come from the ForSelect view; the multi-target manager takes no view
        // argument.
        var pairModelViewManager = facade.GetPairModelViewManager(PairModelDDLScriptViews.ForSelect);

        if (onlyNonEqual)
        {
          foreach (SelectedRowObject<PairModelTreeViewNodeContent> selectedRow in pairModelViewManager.GetObjects(beginLevels))
          {
            // Keep only checkable rows that exist on one side or differ; any other status is
            // skipped.
            if (selectedRow.Content.CanCheck && (selectedRow.Content.Status == CompareStatuses.InSource || selectedRow.Content.Status == CompareStatuses.InTarget || selectedRow.Content.Status == CompareStatuses.Different))
            {
              yield return selectedRow;
            }
          }
        }
        else
        {
          foreach (SelectedRowObject<PairModelTreeViewNodeContent> selectedRow in pairModelViewManager.GetObjects(beginLevels))
          {
            // Without the status filter every checkable row is returned, including ones whose
            // status would be dropped above.
            if (selectedRow.Content.CanCheck)
            {
              yield return selectedRow;
            }
          }
        }
      }
      else
      {
        var multiPairModelViewManager = facade.GetMultiPairModelViewManager();

        if (onlyNonEqual)
        {
          foreach (SelectedRowObject<MultiPairModelTreeViewNodeContent> selectedRow in multiPairModelViewManager.GetObjects(beginLevels))
          {
            // Same status rule as the single-target branch.
            if (selectedRow.Content.CanCheck && (selectedRow.Content.Status == CompareStatuses.InSource || selectedRow.Content.Status == CompareStatuses.InTarget ||
                selectedRow.Content.Status == CompareStatuses.Different))
            {
              // Rows are rewrapped so both branches yield one element type; node, content and
              // default check pass through unchanged.
              yield return new SelectedRowObject<PairModelTreeViewNodeContent>(selectedRow.Node, selectedRow.Content, selectedRow.DefaultCheck);
            }
          }
        }
        else
        {
          foreach (SelectedRowObject<MultiPairModelTreeViewNodeContent> selectedRow in multiPairModelViewManager.GetObjects(beginLevels))
          {
            if (selectedRow.Content.CanCheck)
            {
              yield return new SelectedRowObject<PairModelTreeViewNodeContent>(selectedRow.Node, selectedRow.Content, selectedRow.DefaultCheck);
            }
          }
        }
      }
    }

    /// <summary>
    /// Получить коллекцию объектов для дерева отчёта синхронизации
    /// </summary>
    /// <param name="beginLevels">Массив кодов с каких уровней брать объекты (все остальные - отсекать)</param>
    /// <returns>Коллекция объектов</returns>
    public IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetReportObjects(IFacade facade, params byte[] beginLevels)
    {
      // Unlike GetComparedObjects, no CanCheck or status filter applies here: every row GetObjects
      // yields is returned, and enumeration is deferred the same way.
      if (!facade.IsMutiTarget)
      {
        var pairModelViewManager = facade.GetPairModelViewManager(PairModelDDLScriptViews.ForSelect);

        foreach (SelectedRowObject<PairModelTreeViewNodeContent> selectedRow in pairModelViewManager.GetObjects(beginLevels))
        {
          yield return selectedRow;
        }
      }
      else
      {
        var multiPairModelViewManager = facade.GetMultiPairModelViewManager();

        foreach (SelectedRowObject<MultiPairModelTreeViewNodeContent> selectedRow in multiPairModelViewManager.GetObjects(beginLevels))
        {
          // Rewrapped as in GetComparedObjects so callers see a single element type.
          yield return new SelectedRowObject<PairModelTreeViewNodeContent>(selectedRow.Node, selectedRow.Content, selectedRow.DefaultCheck);
        }
      }
    }
  }
}
