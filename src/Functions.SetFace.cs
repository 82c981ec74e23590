/*
 * Applies a saved look, held as a flat list indexed by position, to a freemode ped: head blend,
 * face features, head overlays and their colours, hair, eye colour, voice and walk style.
 * Percent-style entries are divided by 100f to give the float amounts the natives take. Besides
 * the native calls, the values also go to CharacterCreator's Load methods, ending with one array
 * of colours and one of opacities.
 */
using System;
using System.Collections.Generic;
using Rage;
using Rage.Native;

namespace EUPMenu
{
	internal static partial class Functions
	{
		/// <summary>
		/// ids[0] is never read and the highest index read is 56; a shorter list makes the indexer
		/// throw partway, after earlier natives have already changed the ped.
		/// </summary>
		public static void SetFace(Ped ped, List<dynamic> ids)
		{
			// Only the two freemode models are handled; ids[3] and ids[4] are percents, so 50
			// becomes a 0.5 blend.
			if (ped.Model.Hash == (uint)MPModels.MaleFreemode)
			{
				NativeFunction.CallByName<uint>("SET_PED_HEAD_BLEND_DATA", ped, ids[1], ids[2], 0, ids[1], ids[2], 0, ids[3] / 100f, ids[4] / 100f, 0, false);
			}
			else if (ped.Model.Hash == (uint)MPModels.FemaleFreemode)
			{
				// Both parent ids are shifted by 21 before use, so ids[1] = 3 is sent as 24.
				NativeFunction.CallByName<uint>("SET_PED_HEAD_BLEND_DATA", ped, 21 + ids[1], 21 + ids[2], 0, 21 + ids[1], 21 + ids[2], 0, ids[3] / 100f, ids[4] / 100f, 0, false);
			}
			else
			{
				// Any other model leaves before anything is applied, walk style and voice
				// included.
				return;
			}
			// Feature i reads ids[i + 5], so ids must hold at least features.Length + 5 entries
			// before the overlay slots.
			for (int i = 0; i < features.Length; i++)
			{
				NativeFunction.CallByHash<uint>((ulong)NativeHashes._SET_PED_FACE_FEATURE, ped, (int)features[i], ids[i + 5] / 100f);
				CharacterCreator.LoadFeature(ped, features[i], ids[i + 5] / 100f);
			}
			// Each overlay takes a style from one entry and an opacity from the next, e.g. ids[37]
			// = 75 gives 0.75.
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 0, ids[36], ids[37] / 100f);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 3, ids[38], ids[39] / 100f);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 6, ids[40], ids[41] / 100f);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 9, ids[42], ids[43] / 100f);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 7, ids[44], ids[45] / 100f);
			// ids[46] is skipped here because it holds the eye colour applied further down.
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 4, ids[47], ids[48] / 100f);
			NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", ped, 2, ids[24], 0, 0);
			NativeFunction.CallByHash<uint>((ulong)NativeHashes._SET_PED_HAIR_COLOR, ped, ConvertHairColour(ids[25]), ConvertHairColour(ids[26]));
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 2, ids[27], ids[29] / 100f);
			// The same colour entry fills both colour arguments, and the colour type comes from
			// GetColorType for the matching overlay.
			NativeFunction.CallByHash<uint>(
				(ulong)NativeHashes._SET_PED_HEAD_OVERLAY_COLOR,
				ped,
				2,
				GetColorType(HeadOverlays.Eyebrow),
				ids[28],
				ids[28]
			);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 1, ids[30], ids[32] / 100f);
			NativeFunction.CallByHash<uint>(
				(ulong)NativeHashes._SET_PED_HEAD_OVERLAY_COLOR,
				ped,
				1,
				GetColorType(HeadOverlays.Beard),
				ids[31],
				ids[31]
			);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 10, ids[33], ids[35] / 100f);
			NativeFunction.CallByHash<uint>(
				(ulong)NativeHashes._SET_PED_HEAD_OVERLAY_COLOR,
				ped,
				10,
				GetColorType(HeadOverlays.ChestHair),
				ids[34],
				ids[34]
			);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 5, ids[49], ids[51] / 100f);
			NativeFunction.CallByHash<uint>(
				(ulong)NativeHashes._SET_PED_HEAD_OVERLAY_COLOR,
				ped,
				5,
				GetColorType(HeadOverlays.Blush),
				ids[50],
				ids[50]
			);
			NativeFunction.CallByName<uint>("SET_PED_HEAD_OVERLAY", ped, 8, ids[52], ids[54] / 100f);
			NativeFunction.CallByHash<uint>(
				(ulong)NativeHashes._SET_PED_HEAD_OVERLAY_COLOR,
				ped,
				8,
				GetColorType(HeadOverlays.Lipstick),
				ids[53],
				ids[53]
			);
			NativeFunction.CallByHash<uint>((ulong)NativeHashes._SET_PED_EYE_COLOR, ped, ids[46]);
			CharacterCreator.LoadVoice(ped, ids[55]);
			// ids[56] is dynamic, so this overload is bound at runtime to whatever the entry
			// holds.
			if (!String.IsNullOrWhiteSpace(ids[56]))
			{
				CharacterCreator.LoadWalkstyle(ped, ids[56]);
			}
			else
			{
				CharacterCreator.ResetWalkstyle(ped);
			}
			// The colours are gathered from scattered indices in this fixed order, with the hair
			// entries placed first and last.
			CharacterCreator.LoadColours(
				ped,
				new int[8]
				{
						ids[25],
						ids[28],
						ids[31],
						ids[34],
						ids[50],
						ids[53],
						ids[46],
						ids[26]
				}
			);
			// The eleven opacities are rebuilt with the same divide-by-100 used in the overlay
			// calls above.
			CharacterCreator.LoadOpacities(
				ped,
				new float[11]
				{
						ids[29] / 100f,
						ids[32] / 100f,
						ids[35] / 100f,
						ids[37] / 100f,
						ids[39] / 100f,
						ids[41] / 100f,
						ids[43] / 100f,
						ids[45] / 100f,
						ids[48] / 100f,
						ids[51] / 100f,
						ids[54] / 100f
				}
			);
		}
	}
}
