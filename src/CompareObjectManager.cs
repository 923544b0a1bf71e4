/*
 * Extension methods that pull compare results out of a facade and judge them. GetComparedObjects
 * asks the platform's SchemaFacadeService for compared rows, wraps each row's status, type index
 * and node levels in a ComparedObject, and sorts the list by status. All IsEqual overloads route
 * to the one with an out list, which keeps the differing objects, optionally only those in a
 * selection. The message overload then hands that list to ToString, which renders one localized
 * line per object using the platform's SchemaService.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.Utils;
using Quest.Schema.Common.Interfaces.Model.Pair;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Shared;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Shared.Localization;

namespace Quest.Schema.Common.Facade.Interfaces
{
	public static class CompareObjectManager
	{
		public static List<ComparedObject> GetComparedObjects(this IFacade facade, bool onlyNonEqual)
		{
			List<ComparedObject> result = new List<ComparedObject>();

			SchemaFacadeService service = GlobalServices.Get<SchemaFacadeService>(facade.Platform);
			foreach (SelectedRowObject<PairModelTreeViewNodeContent> obj in service.GetComparedObjectsByDefault(facade, onlyNonEqual))
			{
				result.Add(new ComparedObject(obj.Content.Status, obj.Content.TypeIndex, obj.Node.Levels));
			}
			// List.Sort is not stable, so objects with the same Status may end up in any order
			// relative to each other; only grouping by the enum's order is guaranteed.
			result.Sort(delegate(ComparedObject one, ComparedObject other)
						{
							return one.Status.CompareTo(other.Status);
						});
			return result;
		}

		public static Boolean IsEqual(this IEnumerable<ComparedObject> objects,
								ProviderPlatforms platform,
								out String nonEqualMessage,
								List<SearchLevels<String>> selectedObjects = null)
		{
			List<ComparedObject> nonEqualObjects;
			Boolean result = IsEqual(objects, out nonEqualObjects, selectedObjects);
			
			// The message is built even when the result is true; an empty list gives an empty
			// string.
			nonEqualMessage = ToString(nonEqualObjects, platform);
			
			return result;
		}
		
		public static Boolean IsEqual(this IEnumerable<ComparedObject> objects, List<SearchLevels<String>> selectedObjects = null)
		{
			List<ComparedObject> nonEqualObjects;
						
			return IsEqual(objects, out nonEqualObjects, selectedObjects);
		}
		
		public static Boolean IsEqual(this IEnumerable<ComparedObject> objects, 
										out List<ComparedObject> resultObjects,
										List<SearchLevels<String>> selectedObjects = null)
		{
			// A null or empty selection means every object is considered, not none.
			Boolean isAll = (selectedObjects == null || selectedObjects.Count == 0);
			
			resultObjects = new List<ComparedObject>();
			
			foreach (ComparedObject obj in objects)
			{
				switch (obj.Status)
				{
						case CompareStatuses.SourceNewer:
						case CompareStatuses.TargetNewer:
						case CompareStatuses.NonEqual:
							{
								// With a selection, an object counts only if List.Contains finds
								// its Obj in the selected list, which relies on the equality of
								// SearchLevels<String>.
								if (isAll == true || selectedObjects.Contains(obj.Obj))
								{
									switch (obj.Status)
									{
										case CompareStatuses.SourceNewer:
										case CompareStatuses.TargetNewer:
										case CompareStatuses.NonEqual:
											{
												resultObjects.Add(obj);

												break;
											}
									}
								}

								break;
							}
				}
			}
			
			// True when no object was SourceNewer, TargetNewer or NonEqual, so an empty input also
			// counts as equal.
			return (resultObjects.Count == 0);
		}
		
		public static String ToString(this IEnumerable<ComparedObject> objects, ProviderPlatforms platform)
		{
			StringBuilder message = new StringBuilder();

			SchemaService service = GlobalServices.Get<SchemaService>(platform);
			// The localizer and generator are fetched once and reused for every object in the
			// loop.
			ILocalizer<int, String> typeNameLocalizer = service.TypeNameLocalizer;
			NameGenerator nameGenerator = service.NameGenerator;

			foreach(ComparedObject comparedObject in objects)
			{
				// AppendLine adds a line break after each message, including the last one.
				message.AppendLine(comparedObject.GetMessage(typeNameLocalizer, nameGenerator));
			}
			
			return message.ToString();
		}
	}
}
