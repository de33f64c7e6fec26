/*
 * Builds the set of Bonus elements for the screen chosen by GameController.pantallaBonus, cloning
 * prefab templates as children of this object at transforms assigned in the Inspector.
 * ConfigButtonBonus runs one switch case. That case walks its own position list, picks a prefab by
 * index, configures each copy at one transform or across several consecutive transforms, gives it
 * points or a multiplier, and records it in currentBonus. StopBonusActions and RemoveCurrentBonus
 * act only on that recorded list, so ConfigButtonBonus has to run before either of them. Removal
 * waits in a coroutine, destroys the objects and then empties the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;

namespace Futbol
{
    /// <summary>
    /// A MonoBehaviour, so it can start the removal coroutine and parent every instantiated copy
    /// under its own transform. Every prefab and position list below is supplied in the Inspector.
    /// </summary>
    public class BonusController : MonoBehaviour
    {
        /// <summary>
        /// Prefab templates. Each case clones one of them with Instantiate, and this code never
        /// configures the templates themselves. Which template a copy gets depends on the index
        /// ranges written in each case, not on the contents of the position lists.
        /// </summary>
        public Bonus bonusCircle, bonusSquare, bonusRectangle, bonusTriangle, bonusTriangleVentana, barreraVentana, barreraVentanaTriangle;
        /// <summary>
        /// Holds every copy made by the latest ConfigButtonBonus call, in creation order. It stays
        /// null until that method first runs, so calling StopBonusActions or RemoveCurrentBonus
        /// earlier would dereference a null list.
        /// </summary>
        List<Bonus> currentBonus;

        #region Posiciones Pantallas
        /// <summary>
        /// Each positions_XN list is read only by the case GameController.PantallaBonus.XN in
        /// ConfigButtonBonus. Entry order matters because cases take consecutive entries as pairs
        /// or longer groups by index, and each copy's scale comes from an entry's localScale.
        /// </summary>
        [Header("Posiciones Pantallas")]
        public List<Transform> positions_A1;
        public List<Transform> positions_B1, positions_C1, positions_D1, positions_E1, positions_F1;

        /// <summary>
        /// Row 2 cases mix bonusCircle with bonusSquare, bonusRectangle (D2) or barreraVentana
        /// (F2). F2 sets multipliers instead of points.
        /// </summary>
        public List<Transform> positions_A2;
        public List<Transform> positions_B2, positions_C2, positions_D2, positions_E2, positions_F2;

        /// <summary>
        /// Row 3 cases use bonusCircle, plus bonusSquare in D3. F3 sets multipliers.
        /// </summary>
        public List<Transform> positions_A3;
        public List<Transform> positions_B3, positions_C3, positions_D3, positions_E3, positions_F3;

        /// <summary>
        /// Row 4 cases use circles, squares and rectangles, and B4 uses the three triangle
        /// templates. A4 and C4 call the two-argument SetBonusPoints, and F4 sets multipliers.
        /// </summary>
        public List<Transform> positions_A4;
        public List<Transform> positions_B4, positions_C4, positions_D4, positions_E4, positions_F4;

        /// <summary>
        /// Row 5 cases instantiate only circles. F5 sets multipliers.
        /// </summary>
        public List<Transform> positions_A5;
        public List<Transform> positions_B5, positions_C5, positions_D5, positions_E5, positions_F5;

        /// <summary>
        /// Row 6 cases mix circles with squares or rectangles. F6 sets multipliers.
        /// </summary>
        public List<Transform> positions_A6;
        public List<Transform> positions_B6, positions_C6, positions_D6, positions_E6, positions_F6;

        /// <summary>
        /// Row 7 cases mix circles with squares and rectangles, and every one of them sets points.
        /// </summary>
        public List<Transform> positions_A7;
        public List<Transform> positions_B7, positions_C7, positions_D7, positions_E7, positions_F7;

        /// <summary>
        /// Row 8 cases mix circles with squares and rectangles. D8 is the only case anywhere that
        /// draws random values.
        /// </summary>
        public List<Transform> positions_A8;
        public List<Transform> positions_B8, positions_C8, positions_D8, positions_E8, positions_F8;
        #endregion

        /// <summary>
        /// Each case walks its list with i. Branches that build a path or a two-entry element
        /// advance i inside the body, so the for step lands on the first unused entry. The prefab
        /// is chosen from i before that advance, while the score tiers are tested after it, against
        /// the last entry consumed. Four Config forms appear: one transform with its scale; a
        /// transform list with the float _rot and a scale; a target transform with two scales, a
        /// float and a bool; and a list with _rot, two scales, a float and a bool.
        /// </summary>
        public void ConfigButtonBonus()
        {
            Debug.Log("Carga: " + GameController.pantallaBonus);
            // A fresh list on every call. Copies from an earlier call stay in the scene but are no
            // longer reachable through currentBonus, so later stop and remove calls affect only
            // this call's set.
            currentBonus = new List<Bonus>();

            // Both locals are reassigned on every iteration. Each path list is a new List, so no
            // element shares its list with another.
            Bonus instance;
            List<Transform> listaPos;

            // GameController.pantallaBonus is read once per call, and a value with no matching
            // case leaves currentBonus empty. Reads of i + 1 and beyond need those entries to
            // exist, so each list's length has to fit the grouping its case uses.
            switch (GameController.pantallaBonus)
            {
                // One circle per entry, with no grouping. Points drop with the index: i = 0 and 1
                // give 40, i = 2 and 3 give 30, and i = 4 onward give 20. With five entries the
                // scores are 40, 40, 30, 30, 20.
                case GameController.PantallaBonus.A1:
                    {
                        for (int i = 0; i < positions_A1.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            // Single-transform form: the entry and that same entry's localScale
                            // are passed.
                            instance.Config(positions_A1[i], positions_A1[i].localScale);

                            int points = 20;
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // While i < 3, each circle takes two consecutive entries. Trace: i = 0 uses
                // entries 0 and 1, i = 2 uses entries 2 and 3, and entries 4 onward become single
                // circles. _rot is 2 for both pairs.
                case GameController.PantallaBonus.B1:
                    {
                        for (int i = 0; i < positions_B1.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            if (i < 3)
                            {
                                // The pair is collected before i moves. After the increment, i
                                // names the second entry, whose localScale is passed, and the for
                                // step then moves past it.
                                listaPos = new List<Transform> { positions_B1[i], positions_B1[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_B1[i].localScale);
                            }
                            else
                                instance.Config(positions_B1[i], positions_B1[i].localScale);

                            // The tiers test the advanced index. The two pairs end at i = 1 and 3
                            // and score 40, singles at 4 and 5 score 30, and later singles score
                            // 20.
                            int points = 20;
                            if (i < 4)
                                points = 40;
                            else if (i < 6)
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // A pair starts at every start index below 7, so entries 0 to 7 form four pairs
                // ending at i = 1, 3, 5 and 7. Entries 8 onward are single circles.
                case GameController.PantallaBonus.C1:
                    {
                        for (int i = 0; i < positions_C1.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            if (i < 7)
                            {
                                listaPos = new List<Transform> { positions_C1[i], positions_C1[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_C1[i].localScale);
                            }
                            else
                                instance.Config(positions_C1[i], positions_C1[i].localScale);

                            // i <= 3 catches the pairs ending at 1 and 3, which score 40. Pairs
                            // ending at 5 and 7 pass i < 8 and score 30, and singles from 8 score
                            // 20.
                            int points = 20;
                            if (i <= 3)
                                points = 40;
                            else if (i < 8)
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Same pairing and scoring as C1. Only the float passed with each pair differs,
                // depending on where the pair starts.
                case GameController.PantallaBonus.D1:

                    {
                        for (int i = 0; i < positions_D1.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            // _rot is chosen before i advances. Pairs starting at 0 and 2 get 1.5,
                            // pairs starting at 4 and 6 get 2, and the single-transform Config for
                            // entries 8 onward does not take it.
                            float _rot = i < 4 ? 1.5f : 2;
                            if (i < 7)
                            {
                                listaPos = new List<Transform> { positions_D1[i], positions_D1[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_D1[i].localScale);
                            }
                            else
                                instance.Config(positions_D1[i], positions_D1[i].localScale);

                            int points = 20;
                            if (i <= 3)
                                points = 40;
                            else if (i < 8)
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Same pairing as C1, with four pairs over entries 0 to 7 and singles after, but
                // scoring has only two tiers.
                case GameController.PantallaBonus.E1:

                    {
                        for (int i = 0; i < positions_E1.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            if (i < 7)
                            {
                                listaPos = new List<Transform> { positions_E1[i], positions_E1[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_E1[i].localScale);
                            }
                            else
                                instance.Config(positions_E1[i], positions_E1[i].localScale);

                            int points = 20;
                            // All four pairs end at an odd index below 8, so each scores 40.
                            // Singles from 8 score 20.
                            if (i < 8)
                                points = 40;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Laid out like B1 with a float of 1, but this screen assigns multipliers instead
                // of points.
                case GameController.PantallaBonus.F1:

                    {
                        for (int i = 0; i < positions_F1.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 1;

                            if (i < 3)
                            {
                                listaPos = new List<Transform> { positions_F1[i], positions_F1[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F1[i].localScale);
                            }
                            else
                                instance.Config(positions_F1[i], positions_F1[i].localScale);

                            // The pairs end at i = 1 and 3 and get a multiplier of 2. Singles from
                            // 4 get 0.
                            float points = 0;
                            if (i < 4)
                                points = 2;

                            instance.SetBonusMultiplier(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // All entries are singles. Indices 0 to 2 become circles and index 3 onward become
                // squares.
                case GameController.PantallaBonus.A2:
                    {
                        for (int i = 0; i < positions_A2.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            instance.Config(positions_A2[i], positions_A2[i].localScale);

                            // Circles at 0 and 1 score 40, the circle at 2 scores 30, and every
                            // square scores -50.
                            int points = 40;
                            if (i < 2)
                                points = 40;
                            else if (i < 3)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 to 7 are taken four at a time, giving two circles over 0 to 3 and 4 to
                // 7. Entries 8 and 9 are single circles and 10 onward are single squares.
                case GameController.PantallaBonus.B2:
                    {
                        for (int i = 0; i < positions_B2.Count; i++)
                        {
                            // The prefab is picked from i before it advances, so both four-entry
                            // groups, which start at 0 and 4, are circles.
                            if (i < 10)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 8)
                            {
                                // A four-entry path. i += 3 leaves i on its last entry, whose
                                // scale is passed, and the for step then moves to the entry after
                                // the group.
                                listaPos = new List<Transform> { positions_B2[i], positions_B2[i + 1], positions_B2[i + 2], positions_B2[i + 3] };
                                i += 3;
                                instance.Config(listaPos, _rot, positions_B2[i].localScale);
                            }
                            else
                                instance.Config(positions_B2[i], positions_B2[i].localScale);

                            // The groups end at i = 3 and 7 and score 40, single circles at 8 and
                            // 9 score 30, and squares score -50.
                            int points = 40;
                            if (i < 8)
                                points = 40;
                            else if (i < 10)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Pairs (0,1) and (2,3) become circles, entry 4 is a single circle, and entries
                // from 5 are single squares.
                case GameController.PantallaBonus.C2:
                    {
                        for (int i = 0; i < positions_C2.Count; i++)
                        {
                            if (i < 5)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 3)
                            {
                                listaPos = new List<Transform> { positions_C2[i], positions_C2[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_C2[i].localScale);
                            }
                            else
                                instance.Config(positions_C2[i], positions_C2[i].localScale);

                            // The pairs end at 1 and 3 and score 40, the circle at 4 scores 30,
                            // and squares score -50.
                            int points = 40;
                            if (i < 4)
                                points = 40;
                            else if (i < 5)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Pairs start at 0, 2 and 4, giving three circles over entries 0 to 5. Entries 6
                // onward are single rectangles.
                case GameController.PantallaBonus.D2:
                    {
                        for (int i = 0; i < positions_D2.Count; i++)
                        {
                            if (i < 6)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 2;

                            if (i < 5)
                            {
                                listaPos = new List<Transform> { positions_D2[i], positions_D2[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_D2[i].localScale);
                            }
                            else
                                instance.Config(positions_D2[i], positions_D2[i].localScale);

                            // Pairs ending at 1 and 3 score 40, the pair ending at 5 scores 30
                            // because i < 6, and rectangles score -50.
                            int points = 40;
                            if (i < 4)
                                points = 40;
                            else if (i < 6)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 to 3 are single circles. Everything from 4 is grouped four at a time
                // into squares, with a float of 1.
                case GameController.PantallaBonus.E2:
                    {
                        for (int i = 0; i < positions_E2.Count; i++)
                        {
                            if (i < 4)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 1;

                            // Each square group reads i to i + 3. The entries from index 4 to the
                            // end therefore need to come in whole groups of four for those reads
                            // to stay in range.
                            if (i >= 4)
                            {
                                listaPos = new List<Transform> { positions_E2[i], positions_E2[i + 1], positions_E2[i + 2], positions_E2[i + 3] };
                                i += 3;
                                instance.Config(listaPos, _rot, positions_E2[i].localScale);
                            }
                            else
                                instance.Config(positions_E2[i], positions_E2[i].localScale);

                            int points = 40;
                            // Circles score 40 at indices 0 and 1 and 30 at indices 2 and 3. Each
                            // square group ends at 7, 11 and so on, and scores -50.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 and 1 form one circle pair, and every entry from 2 is a single
                // barreraVentana.
                case GameController.PantallaBonus.F2:
                    {
                        for (int i = 0; i < positions_F2.Count; i++)
                        {
                            if (i < 2)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(barreraVentana, this.transform);

                            float _rot = 2;

                            if (i < 2)
                            {
                                listaPos = new List<Transform> { positions_F2[i], positions_F2[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F2[i].localScale);
                            }
                            else
                                instance.Config(positions_F2[i], positions_F2[i].localScale);

                            // The pair ends at i = 1 and gets multiplier 2. Each barreraVentana
                            // gets 0.
                            float points = 0;
                            if (i < 2)
                                points = 2;

                            instance.SetBonusMultiplier(points);


                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Below index 4, each circle consumes two entries through the five-argument
                // Config: target entry i + 1, the scales of entries i and i + 1, a float of 3, and
                // false. Entries 0 to 1 and 2 to 3 are used this way, and later entries are
                // singles.
                case GameController.PantallaBonus.A3:

                    {
                        for (int i = 0; i < positions_A3.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            int points = 20;
                            if (i < 4)
                            {
                                // The transform passed is the second entry of the two. The first
                                // entry contributes only its localScale.
                                instance.Config(positions_A3[i + 1], positions_A3[i].localScale, positions_A3[i + 1].localScale, 3f, false);

                                i++;
                            }
                            else
                                instance.Config(positions_A3[i], positions_A3[i].localScale);

                            // The circle ending at 1 scores 40, the circle ending at 3 scores 30,
                            // and singles from 4 score -50.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 and 1 are single circles. From 2 onward, entries are taken in pairs
                // through the six-argument Config with the pair list, _rot 3, both entries'
                // scales, 2 and false.
                case GameController.PantallaBonus.B3:

                    {
                        for (int i = 0; i < positions_B3.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            int points = 20;
                            float _rot = 3;

                            if (i >= 2)
                            {
                                listaPos = new List<Transform> { positions_B3[i], positions_B3[i + 1] };
                                instance.Config(listaPos, _rot, positions_B3[i].localScale, positions_B3[i + 1].localScale, 2, false);
                                // Here i advances after Config, so the scales above are read from
                                // i and i + 1 directly rather than from the advanced index.
                                i++;
                            }
                            else
                                instance.Config(positions_B3[i], positions_B3[i].localScale);

                            // The single at 0 scores 40, the single at 1 scores 30, and each pair
                            // (ending at 3, 5 and so on) scores -50.
                            if (i < 1)
                                points = 40;
                            else if (i < 2)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Scoring matches B3, but the pairs from index 2 use the five-argument Config.
                // That call targets only entry i + 1, passes both scales, 2 and false, and takes
                // no list or _rot.
                case GameController.PantallaBonus.C3:
                    {
                        for (int i = 0; i < positions_C3.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            int points = 20;

                            if (i >= 2)
                            {
                                instance.Config(positions_C3[i + 1], positions_C3[i].localScale, positions_C3[i + 1].localScale, 2, false);
                                i++;
                            }
                            else
                                instance.Config(positions_C3[i], positions_C3[i].localScale);

                            // The single at 0 scores 40, the single at 1 scores 30, and each pair
                            // from 2 scores -50.
                            if (i < 1)
                                points = 40;
                            else if (i < 2)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circles for i below 3, squares after. Entries 0 and 1 form one circle through
                // the six-argument Config (_rot 3, both scales, 2, false). Entry 2 is a single
                // circle and each later entry is a single square.
                case GameController.PantallaBonus.D3:
                    {
                        for (int i = 0; i < positions_D3.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            int points = 20;
                            float _rot = 3;

                            if (i < 2)
                            {
                                listaPos = new List<Transform> { positions_D3[i], positions_D3[i + 1] };
                                instance.Config(listaPos, _rot, positions_D3[i].localScale, positions_D3[i + 1].localScale, 2, false);
                                i++;
                            }
                            else
                                instance.Config(positions_D3[i], positions_D3[i].localScale);

                            // The pair ending at 1 scores 40, the circle at 2 scores 30, and each
                            // square scores -50.
                            if (i < 2)
                                points = 40;
                            else if (i < 3)
                                points = 30;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Three layouts in one list, all circles, with _rot 1.5 where a path is built.
                // Entry 0 is single. Entry 1 starts a route over entries 1, 2, 3 and back to 2.
                // From 4 on, entries pair up through the five-argument Config.
                case GameController.PantallaBonus.E3:
                    {
                        for (int i = 0; i < positions_E3.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 1.5f;

                            if (i < 1)
                            {
                                instance.Config(positions_E3[i], positions_E3[i].localScale);
                            }
                            else if (i < 4)
                            {
                                // Four list items over three transforms, with entry i + 1
                                // appearing twice. i += 2 moves to entry 3, whose scale is passed,
                                // and the for step then goes to 4, so this branch runs only at i =
                                // 1.
                                listaPos = new List<Transform> { positions_E3[i], positions_E3[i + 1], positions_E3[i + 2], positions_E3[i + 1] };
                                i += 2;
                                instance.Config(listaPos, _rot, positions_E3[i].localScale);
                            }
                            else
                            {
                                // Targets entry i + 1 with the scales of i and i + 1 and a float
                                // of 1.5. For example, i = 4 targets entry 5 and i = 6 targets
                                // entry 7.
                                instance.Config(positions_E3[i + 1], positions_E3[i].localScale, positions_E3[i + 1].localScale, 1.5f, false);
                                i++;
                            }

                            int points = 20;
                            // The single at 0 scores 100, the route ending at 3 scores 30, and
                            // each pair from 4 scores -40.
                            if (i < 1)
                                points = 100;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -40;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Multiplier screen. Entries 0 and 1 form one path pair, and later entries pair up
                // through the five-argument Config.
                case GameController.PantallaBonus.F3:
                    {
                        for (int i = 0; i < positions_F3.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            if (i < 2)
                            {
                                listaPos = new List<Transform> { positions_F3[i], positions_F3[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F3[i].localScale);
                            }
                            else
                            {
                                // Targets entry i + 1 with the scales of i and i + 1 and a float
                                // of 2. The i++ then skips the target so the next pair starts two
                                // entries on.
                                instance.Config(positions_F3[i + 1], positions_F3[i].localScale, positions_F3[i + 1].localScale, 2, false);
                                i++;
                            }

                            float points;
                            // The pair ending at 1 gets 2, and each later pair gets 0.
                            if (i < 2)
                                points = 2;
                            else
                                points = 0;

                            instance.SetBonusMultiplier(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circles over entries 0 to 3, squares from 4. Entries 0 and 1 form a path pair.
                // Entries 2 and 3, and every later pair, go through the five-argument Config
                // targeting entry i + 1.
                case GameController.PantallaBonus.A4:
                    {
                        for (int i = 0; i < positions_A4.Count; i++)
                        {
                            // The prefab is chosen before i advances, so the element starting at 2
                            // is a circle and those starting at 4, 6 and so on are squares.
                            if (i < 4)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 2)
                            {
                                listaPos = new List<Transform> { positions_A4[i], positions_A4[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_A4[i].localScale);
                            }
                            else
                            {
                                instance.Config(positions_A4[i + 1], positions_A4[i].localScale, positions_A4[i + 1].localScale, 2, false);
                                i++;
                            }

                            int points;

                            // Some elements here use the two-argument SetBonusPoints. Trace: the
                            // pair ending at 1 gets 30, the circle ending at 3 gets (50, 35), and
                            // each square ending at 5, 7 and so on gets (-50, -25).
                            if (i < 2)
                            {
                                points = 30;
                                instance.SetBonusPoints(points);
                            }
                            else if (i < 4)
                            {
                                points = 50;
                                instance.SetBonusPoints(points, points - 15);
                            }
                            else
                            {
                                points = -50;
                                instance.SetBonusPoints(points, points + 25);
                            }

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Uses the triangle templates. Entries 0 to 3 make one bonusTriangle path, entries
                // 4 and 5 become single bonusTriangleVentana copies, and entries from 6 become
                // single barreraVentanaTriangle copies.
                case GameController.PantallaBonus.B4:

                    {
                        for (int i = 0; i < positions_B4.Count; i++)
                        {
                            if (i < 4)
                                instance = Instantiate(bonusTriangle, this.transform);
                            else if (i < 6)
                                instance = Instantiate(bonusTriangleVentana, this.transform);
                            else
                                instance = Instantiate(barreraVentanaTriangle, this.transform);


                            float _rot = 2;

                            // Only i = 0 reaches this branch. The group covers entries 0 to 3 and
                            // leaves i at 3.
                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_B4[i], positions_B4[i + 1], positions_B4[i + 2], positions_B4[i + 3] };
                                i += 3;
                                instance.Config(listaPos, _rot, positions_B4[i].localScale);
                            }
                            else
                                instance.Config(positions_B4[i], positions_B4[i].localScale);

                            // The group leaves i at 3, so it scores 20. Every later single scores
                            // -50.
                            int points;
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 20;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circles for entries 0 to 5, squares from 6. Entries 0 to 3 form one four-entry
                // circle path. Entries 4 and 5 form one circle through the five-argument Config
                // (target 5, scales of 4 and 5, float 2, false). Later entries are single squares.
                case GameController.PantallaBonus.C4:
                    {
                        for (int i = 0; i < positions_C4.Count; i++)
                        {
                            if (i < 6)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_C4[i], positions_C4[i + 1], positions_C4[i + 2], positions_C4[i + 3] };
                                i += 3;
                                instance.Config(listaPos, _rot, positions_C4[i].localScale);
                            }
                            else if (i < 6)
                            {
                                instance.Config(positions_C4[i + 1], positions_C4[i].localScale, positions_C4[i + 1].localScale, 2, false);
                                i++;
                            }
                            else
                                instance.Config(positions_C4[i], positions_C4[i].localScale);

                            int points;
                            // The path ending at 3 gets 40. The circle ending at 5 gets (40, 20),
                            // because points + 20 is passed first. Squares get -50.
                            if (i < 4)
                            {
                                points = 40;
                                instance.SetBonusPoints(points);
                            }
                            else if (i < 6)
                            {
                                points = 20;
                                instance.SetBonusPoints(points + 20, points);
                            }
                            else
                            {
                                points = -50;
                                instance.SetBonusPoints(points);

                            }

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 and 1 form a circle pair and entry 2 is a single circle. From 3,
                // rectangles pair up through the five-argument Config with a float of 4, targeting
                // entry i + 1.
                case GameController.PantallaBonus.D4:
                    {
                        for (int i = 0; i < positions_D4.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 2;

                            if (i < 2)
                            {
                                listaPos = new List<Transform> { positions_D4[i], positions_D4[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_D4[i].localScale);
                            }
                            else if (i < 3)
                                instance.Config(positions_D4[i], positions_D4[i].localScale);
                            else
                            {
                                instance.Config(positions_D4[i + 1], positions_D4[i].localScale, positions_D4[i + 1].localScale, 4, false);
                                i++;
                            }

                            int points;
                            // The pair ending at 1 scores 40, the single at 2 scores 20, and each
                            // rectangle pair scores -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 3)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 to 2 are single circles. From 3, each square consumes five entries: a
                // four-transform path from i to i + 3, plus the localScale of entry i + 4.
                case GameController.PantallaBonus.E4:
                    {
                        for (int i = 0; i < positions_E4.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 1.5f;

                            if (i < 3)
                                instance.Config(positions_E4[i], positions_E4[i].localScale);
                            else
                            {
                                // After i += 3, the scales come from entries i and i + 1 (6 and 7
                                // for the first square), with a float of 1.5 and true. The extra
                                // i++ then steps past entry 7, so the next square starts at 8.
                                listaPos = new List<Transform> { positions_E4[i], positions_E4[i + 1], positions_E4[i + 2], positions_E4[i + 3] };
                                i += 3;
                                instance.Config(listaPos, _rot, positions_E4[i].localScale, positions_E4[i + 1].localScale, 1.5f, true);
                                i++;
                            }

                            int points;

                            // Circles score 40, 40 and 20, and each square scores -50.
                            if (i < 2)
                                points = 40;
                            else if (i < 3)
                                points = 20;
                            else
                                points = -50;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Multiplier screen. Entry 0 is a single circle, entries 1 to 4 form two circle
                // pairs, and from 5 each square uses the five-argument Config.
                case GameController.PantallaBonus.F4:
                    {
                        for (int i = 0; i < positions_F4.Count; i++)
                        {
                            if (i < 5)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 1)
                                instance.Config(positions_F4[i], positions_F4[i].localScale);
                            else if (i < 5)
                            {
                                listaPos = new List<Transform> { positions_F4[i], positions_F4[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F4[i].localScale);
                            }
                            else
                            {
                                // Unlike the other five-argument calls, this one targets entry i
                                // itself. Entry i + 1 gives only its scale, and the i++ then skips
                                // it.
                                instance.Config(positions_F4[i], positions_F4[i].localScale, positions_F4[i + 1].localScale, 2, false);
                                i++;
                            }

                            float points;
                            // Trace: the single at 0 gets 2, the pairs ending at 2 and 4 get 1.5,
                            // and the squares ending at 6, 8 and so on get 0.
                            if (i < 1)
                                points = 2;
                            else if (i < 5)
                                points = 1.5f;
                            else
                                points = 0;

                            instance.SetBonusMultiplier(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 to 3 are single circles. From 4 on, each circle takes a route over
                // entries i, i + 1, i and i + 2, visiting its first entry twice.
                case GameController.PantallaBonus.A5:

                    {
                        for (int i = 0; i < positions_A5.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            if (i < 4)
                            {
                                instance.Config(positions_A5[i], positions_A5[i].localScale);
                            }
                            else
                            {
                                // Three transforms per circle. i += 2 lands on the last one (entry
                                // 6 for the first route), whose scale is used, and the next route
                                // starts at 7.
                                listaPos = new List<Transform> { positions_A5[i], positions_A5[i + 1], positions_A5[i], positions_A5[i + 2] };
                                i += 2;
                                instance.Config(listaPos, _rot, positions_A5[i].localScale);
                            }

                            int points;

                            // Singles score 40 and every route scores 30.
                            if (i < 4)
                                points = 40;
                            else
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // One circle per entry. Indices 0 to 2 score 40 and later ones 30.
                case GameController.PantallaBonus.B5:

                    {
                        for (int i = 0; i < positions_B5.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            instance.Config(positions_B5[i], positions_B5[i].localScale);

                            int points;

                            if (i < 3)
                                points = 40;
                            else
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Every circle is a pair starting at an even index, so two entries are read per
                // iteration. The list needs an even count for positions_C5[i + 1] to exist on the
                // last pass.
                case GameController.PantallaBonus.C5:
                    {
                        for (int i = 0; i < positions_C5.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            listaPos = new List<Transform> { positions_C5[i], positions_C5[i + 1] };
                            i++;
                            instance.Config(listaPos, _rot, positions_C5[i].localScale);

                            int points;

                            // Pairs ending at 1 and 3 score 40, and pairs ending at 5 or later
                            // score 30.
                            if (i < 4)
                                points = 40;
                            else
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Pairs (0,1) and (2,3) are built with a float of 0.75, then single circles from
                // 4.
                case GameController.PantallaBonus.D5:
                    {
                        for (int i = 0; i < positions_D5.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 0.75f;

                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_D5[i], positions_D5[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_D5[i].localScale);
                            }
                            else
                                instance.Config(positions_D5[i], positions_D5[i].localScale);

                            int points;

                            // The pairs end at 1 and 3 and score 40. Singles score 20.
                            if (i < 4)
                                points = 40;
                            else
                                points = 20;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Three circle pairs over entries 0 to 5, then singles from 6.
                case GameController.PantallaBonus.E5:
                    {
                        for (int i = 0; i < positions_E5.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 2;

                            // _rot starts at 2 and stays 2 for the pairs starting at 0 and 2. It
                            // becomes 1.15 for the pair starting at 4. Singles from 6 keep 2, but
                            // the single-transform Config does not take it.
                            if (i < 4)
                            {
                                _rot = 2;
                            }
                            else if (i < 6)
                                _rot = 1.15f;

                            if (i < 6)
                            {
                                listaPos = new List<Transform> { positions_E5[i], positions_E5[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_E5[i].localScale);
                            }
                            else
                                instance.Config(positions_E5[i], positions_E5[i].localScale);

                            int points;

                            // Pairs ending at 1 and 3 score 40, the pair ending at 5 scores 20,
                            // and singles from 6 score 30.
                            if (i < 4)
                                points = 40;
                            else if (i < 6)
                                points = 20;
                            else
                                points = 30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Same layout as D5 (pairs over 0 to 3 with float 0.75, then singles), but it sets
                // multipliers.
                case GameController.PantallaBonus.F5:
                    {
                        for (int i = 0; i < positions_F5.Count; i++)
                        {
                            instance = Instantiate(bonusCircle, this.transform);
                            float _rot = 0.75f;

                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_F5[i], positions_F5[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F5[i].localScale);
                            }
                            else
                                instance.Config(positions_F5[i], positions_F5[i].localScale);

                            int points;

                            // Both branches give 1, so every element gets multiplier 1 through the
                            // int value.
                            if (i < 4)
                                points = 1;
                            else
                                points = 1;

                            instance.SetBonusMultiplier(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // One circle pair over entries 0 and 1, single circles at 2 and 3, and single
                // squares from 4.
                case GameController.PantallaBonus.A6:

                    {
                        for (int i = 0; i < positions_A6.Count; i++)
                        {
                            if (i < 4)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 2)
                            {
                                listaPos = new List<Transform> { positions_A6[i], positions_A6[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_A6[i].localScale);
                            }
                            else
                                instance.Config(positions_A6[i], positions_A6[i].localScale);

                            int points;

                            // The pair ending at 1 scores 40, the circles at 2 and 3 score 30, and
                            // squares score -20.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -20;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Singles below 4 and above 7, pairs in between. Entries 4 to 5 and 6 to 7 become
                // two square pairs.
                case GameController.PantallaBonus.B6:
                    {
                        for (int i = 0; i < positions_B6.Count; i++)
                        {
                            // The pairs start at 4 or 6, so they are squares, as are the singles
                            // from 8.
                            if (i < 4)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 4 || i > 7)
                                instance.Config(positions_B6[i], positions_B6[i].localScale);
                            else
                            {
                                listaPos = new List<Transform> { positions_B6[i], positions_B6[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_B6[i].localScale);
                            }

                            int points;

                            // Circles at 0 and 1 score 40 and at 2 and 3 score 30. The square
                            // pairs (ending at 5 and 7) and later squares score -20.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -20;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circle pairs over 0 to 1 and 2 to 3, single circles at 4, 5 and 6, and single
                // rectangles from 7.
                case GameController.PantallaBonus.C6:
                    {
                        for (int i = 0; i < positions_C6.Count; i++)
                        {
                            if (i < 7)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 2;

                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_C6[i], positions_C6[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_C6[i].localScale);
                            }
                            else
                                instance.Config(positions_C6[i], positions_C6[i].localScale);

                            int points;

                            // Pairs ending at 1 and 3 score 40, circles at 4 and 5 score 30, the
                            // circle at 6 scores 20, and rectangles score -30.
                            if (i < 4)
                                points = 40;
                            else if (i < 6)
                                points = 30;
                            else if (i < 7)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Three circle pairs over entries 0 to 5, then single rectangles from 6.
                case GameController.PantallaBonus.D6:
                    {
                        for (int i = 0; i < positions_D6.Count; i++)
                        {
                            if (i < 6)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 2;

                            if (i < 6)
                            {
                                listaPos = new List<Transform> { positions_D6[i], positions_D6[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_D6[i].localScale);
                            }
                            else
                                instance.Config(positions_D6[i], positions_D6[i].localScale);

                            int points;

                            // The pairs end at 1, 3 and 5 and score 40, 30 and 20. Rectangles
                            // score -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else if (i < 6)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Single circles at 0 to 2, then squares in pairs starting at 3, 5, 7 and so on.
                case GameController.PantallaBonus.E6:
                    {
                        for (int i = 0; i < positions_E6.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 3)
                            {
                                instance.Config(positions_E6[i], positions_E6[i].localScale);
                            }
                            else
                            {
                                listaPos = new List<Transform> { positions_E6[i], positions_E6[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_E6[i].localScale);
                            }

                            int points;

                            // The circles score 40, 30 and 20 in order, and each square pair
                            // scores -30.
                            if (i < 1)
                                points = 40;
                            else if (i < 2)
                                points = 30;
                            else if (i < 3)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Same layout as E6 with _rot 1, but it sets multipliers.
                case GameController.PantallaBonus.F6:
                    {
                        for (int i = 0; i < positions_F6.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 1;

                            if (i < 3)
                            {
                                instance.Config(positions_F6[i], positions_F6[i].localScale);
                            }
                            else
                            {
                                listaPos = new List<Transform> { positions_F6[i], positions_F6[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F6[i].localScale);
                            }
                            float points;

                            // The circles get 4, 2 and 1.5, and each square pair gets 0.
                            if (i < 1)
                                points = 4;
                            else if (i < 2)
                                points = 2;
                            else if (i < 3)
                                points = 1.5f;
                            else
                                points = 0;

                            instance.SetBonusMultiplier(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entry 4 is the only single. Every other start index builds a path, and both the
                // float and the path shape depend on where it starts.
                case GameController.PantallaBonus.A7:

                    {
                        for (int i = 0; i < positions_A7.Count; i++)
                        {
                            if (i < 5)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 3;

                            // i < 4 || i > 4 covers every index except 4. Starts above 4, which
                            // are all squares, switch _rot to 1.15.
                            if (i < 4 || i > 4)
                            {
                                if (i > 4)
                                    _rot = 1.15f;

                                // Starts 7 to 9 instead get _rot 0.55 and a route over i, i + 1, i
                                // and i + 2. Earlier steps advance i, so only a start of 7 reaches
                                // it. Trace: pairs at 0 to 1 and 2 to 3 (float 3), single at 4,
                                // square pair 5 to 6 (1.15), square route over 7 to 9 (0.55), then
                                // pairs from 10 (1.15).
                                if (i < 7 || i > 9)
                                {
                                    listaPos = new List<Transform> { positions_A7[i], positions_A7[i + 1] };
                                    i++;
                                }
                                else
                                {
                                    _rot = 0.55f;

                                    listaPos = new List<Transform> { positions_A7[i], positions_A7[i + 1], positions_A7[i], positions_A7[i + 2] };
                                    i += 2;
                                }

                                instance.Config(listaPos, _rot, positions_A7[i].localScale);
                            }
                            else
                                instance.Config(positions_A7[i], positions_A7[i].localScale);

                            int points;

                            // Pairs ending at 1 and 3 score 40, the circle at 4 scores 30, and
                            // every square scores -30.
                            if (i < 4)
                                points = 40;
                            else if (i < 5)
                                points = 30;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Like A7 without the special route: pairs everywhere except the single circle at
                // 4, all with float 1. Circles pair at 0 to 1 and 2 to 3, and rectangles pair from
                // 5 (5 to 6, 7 to 8 and so on).
                case GameController.PantallaBonus.B7:

                    {
                        for (int i = 0; i < positions_B7.Count; i++)
                        {
                            if (i < 5)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 1;

                            if (i < 4 || i > 4)
                            {
                                listaPos = new List<Transform> { positions_B7[i], positions_B7[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_B7[i].localScale);
                            }
                            else
                                instance.Config(positions_B7[i], positions_B7[i].localScale);

                            int points;

                            // The circle pairs score 40, the circle at 4 scores 30, and each
                            // rectangle pair scores -30.
                            if (i < 4)
                                points = 40;
                            else if (i < 5)
                                points = 30;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circle pairs over entries 0 to 5, then single squares from 6.
                case GameController.PantallaBonus.C7:
                    {
                        for (int i = 0; i < positions_C7.Count; i++)
                        {
                            if (i < 6)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 6)
                            {
                                listaPos = new List<Transform> { positions_C7[i], positions_C7[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_C7[i].localScale);
                            }
                            else
                                instance.Config(positions_C7[i], positions_C7[i].localScale);

                            int points;

                            // The pairs end at 1, 3 and 5 and score 40, 30 and 20. Squares score
                            // -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else if (i < 6)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Three prefabs by start index: circles below 4, squares at 4 and 5, rectangles
                // from 6.
                case GameController.PantallaBonus.D7:

                    {
                        for (int i = 0; i < positions_D7.Count; i++)
                        {
                            if (i < 4)
                                instance = Instantiate(bonusCircle, this.transform);
                            else if (i < 6)
                                instance = Instantiate(bonusSquare, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 2;

                            // Only i = 0 enters this branch. Entries 0 to 2 form one
                            // three-transform circle path with float 1, leaving i at 2. Entry 3
                            // (circle), entries 4 and 5 (squares) and entry 6 (rectangle) then
                            // fall to the single branch.
                            if (i < 3)
                            {
                                _rot = 1;
                                listaPos = new List<Transform> { positions_D7[i], positions_D7[i + 1], positions_D7[i + 2] };
                                i += 2;
                                instance.Config(listaPos, _rot, positions_D7[i].localScale);
                            }
                            else if (i < 7)
                                instance.Config(positions_D7[i], positions_D7[i].localScale);
                            else
                            {
                                // From 7, rectangles pair up with the default float 2.
                                listaPos = new List<Transform> { positions_D7[i], positions_D7[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_D7[i].localScale);
                            }

                            int points;

                            // The path ending at 2 scores 40, the circle at 3 scores 30, and every
                            // square and rectangle scores -30.
                            if (i < 3)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circle pairs over entries 0 to 3, then single squares from 4.
                case GameController.PantallaBonus.E7:
                    {
                        for (int i = 0; i < positions_E7.Count; i++)
                        {
                            if (i < 4)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_E7[i], positions_E7[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_E7[i].localScale);
                            }
                            else
                                instance.Config(positions_E7[i], positions_E7[i].localScale);

                            int points;

                            // The pairs end at 1 and 3 and score 40 and 30. Squares score -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Entries 0 to 3 form one four-transform circle path. Entries 4 to 8 are singles:
                // circles at 4 and 5, squares at 6 to 8. From 9, squares pair up with float 2.
                case GameController.PantallaBonus.F7:
                    {
                        for (int i = 0; i < positions_F7.Count; i++)
                        {
                            if (i < 6)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            // Only i = 0 enters here, and it lowers _rot to 0.75 for this path
                            // alone.
                            if (i < 4)
                            {
                                _rot = 0.75f;
                                listaPos = new List<Transform> { positions_F7[i], positions_F7[i + 1], positions_F7[i + 2], positions_F7[i + 3] };
                                i += 3;
                                instance.Config(listaPos, _rot, positions_F7[i].localScale);
                            }
                            else if (i < 9)
                                instance.Config(positions_F7[i], positions_F7[i].localScale);
                            else
                            {
                                listaPos = new List<Transform> { positions_F7[i], positions_F7[i + 1] };
                                i++;
                                instance.Config(listaPos, _rot, positions_F7[i].localScale);
                            }

                            int points;

                            // The path ending at 3 scores 40, the circle at 4 scores 30, the
                            // circle at 5 scores 20, and every square scores -30.
                            if (i < 4)
                                points = 40;
                            else if (i < 5)
                                points = 30;
                            else if (i < 6)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Below 6, circles use the five-argument Config targeting entry i + 1, with the
                // scales of i and i + 1 and float 2, covering 0 to 1, 2 to 3 and 4 to 5. Entries
                // from 6 are single rectangles.
                case GameController.PantallaBonus.A8:
                    {
                        for (int i = 0; i < positions_A8.Count; i++)
                        {
                            if (i < 6)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            if (i < 6)
                            {
                                instance.Config(positions_A8[i + 1], positions_A8[i].localScale, positions_A8[i + 1].localScale, 2, false);

                                i++;
                            }
                            else
                                instance.Config(positions_A8[i], positions_A8[i].localScale);

                            int points;

                            // Circles ending at 1, 3 and 5 score 40, 30 and 20. Rectangles score
                            // -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else if (i < 6)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Single circles at 0 to 2. From 3, squares use the six-argument Config with a
                // pair list, _rot 2, both scales, 2 and false.
                case GameController.PantallaBonus.B8:
                    {
                        for (int i = 0; i < positions_B8.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 3)
                                instance.Config(positions_B8[i], positions_B8[i].localScale);
                            else
                            {
                                listaPos = new List<Transform> { positions_B8[i], positions_B8[i + 1] };
                                // The scales are read from i and i + 1 before the advance, and the
                                // i++ then skips the second entry of the pair.
                                instance.Config(listaPos, _rot, positions_B8[i].localScale, positions_B8[i + 1].localScale, 2, false);
                                i++;
                            }

                            int points;

                            // The circles score 40, 30 and 20, and each square pair scores -30.
                            if (i < 1)
                                points = 40;
                            else if (i < 2)
                                points = 30;
                            else if (i < 3)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Circle pairs 0 to 1 and 2 to 3 go through the six-argument Config. Then come a
                // single circle at 4 and a single rectangle at 5, followed by square pairs from 6
                // in the same six-argument form.
                case GameController.PantallaBonus.C8:
                    {
                        for (int i = 0; i < positions_C8.Count; i++)
                        {
                            if (i < 5)
                                instance = Instantiate(bonusCircle, this.transform);
                            else if (i < 6)
                                instance = Instantiate(bonusRectangle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 4)
                            {
                                listaPos = new List<Transform> { positions_C8[i], positions_C8[i + 1] };
                                instance.Config(listaPos, _rot, positions_C8[i].localScale, positions_C8[i + 1].localScale, 2, false);
                                i++;
                            }
                            else if (i < 6)
                                instance.Config(positions_C8[i], positions_C8[i].localScale);
                            else
                            {
                                listaPos = new List<Transform> { positions_C8[i], positions_C8[i + 1] };
                                instance.Config(listaPos, _rot, positions_C8[i].localScale, positions_C8[i + 1].localScale, 2, false);
                                i++;
                            }

                            int points;

                            // The pairs ending at 1 and 3 score 40 and 30, the circle at 4 scores
                            // 20, and the rectangle at 5 and each square pair score -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else if (i < 5)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // The fifth Config argument is drawn per element with UnityEngine.Random.Range, so
                // repeated calls give different values for the same screen.
                case GameController.PantallaBonus.D8:
                    {
                        for (int i = 0; i < positions_D8.Count; i++)
                        {
                            if (i < 5)
                                instance = Instantiate(bonusCircle, this.transform);
                            else if (i < 7)
                                instance = Instantiate(bonusSquare, this.transform);
                            else
                                instance = Instantiate(bonusRectangle, this.transform);

                            float _rot = 2;

                            if (i < 4)
                            {
                                // For the two circle pairs (0 to 1 and 2 to 3), the value lies
                                // between 0.75 and 1.25.
                                float random = UnityEngine.Random.Range(0.75f, 1.25f);
                                listaPos = new List<Transform> { positions_D8[i], positions_D8[i + 1] };
                                instance.Config(listaPos, _rot, positions_D8[i].localScale, positions_D8[i + 1].localScale, random, false);
                                i++;
                            }
                            else if (i < 5)
                                instance.Config(positions_D8[i], positions_D8[i].localScale);
                            else
                            {
                                // For pairs from 5, the value lies between 1 and 1.75. The int 1
                                // converts to float here, so the float overload is used. The first
                                // such pair starts at 5 and is a square because 5 < 7, and later
                                // pairs start at 7, 9 and so on as rectangles.
                                float random = UnityEngine.Random.Range(1, 1.75f);
                                listaPos = new List<Transform> { positions_D8[i], positions_D8[i + 1] };
                                instance.Config(listaPos, _rot, positions_D8[i].localScale, positions_D8[i + 1].localScale, random, false);
                                i++;
                            }


                            int points;

                            // The pairs ending at 1 and 3 score 40 and 30, the circle at 4 scores
                            // 20, and the rest score -30.
                            if (i < 2)
                                points = 40;
                            else if (i < 4)
                                points = 30;
                            else if (i < 5)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }

                    break;
                // Same layout and scoring as B8: single circles at 0 to 2 scoring 40, 30 and 20,
                // then square pairs from 3 scoring -30 each.
                case GameController.PantallaBonus.E8:
                    {
                        for (int i = 0; i < positions_E8.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 3)
                                instance.Config(positions_E8[i], positions_E8[i].localScale);
                            else
                            {
                                listaPos = new List<Transform> { positions_E8[i], positions_E8[i + 1] };
                                instance.Config(listaPos, _rot, positions_E8[i].localScale, positions_E8[i + 1].localScale, 2, false);
                                i++;
                            }

                            int points;

                            if (i < 1)
                                points = 40;
                            else if (i < 2)
                                points = 30;
                            else if (i < 3)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
                // Same layout and scoring as E8 and B8.
                case GameController.PantallaBonus.F8:
                    {
                        for (int i = 0; i < positions_F8.Count; i++)
                        {
                            if (i < 3)
                                instance = Instantiate(bonusCircle, this.transform);
                            else
                                instance = Instantiate(bonusSquare, this.transform);

                            float _rot = 2;

                            if (i < 3)
                                instance.Config(positions_F8[i], positions_F8[i].localScale);
                            else
                            {
                                listaPos = new List<Transform> { positions_F8[i], positions_F8[i + 1] };
                                instance.Config(listaPos, _rot, positions_F8[i].localScale, positions_F8[i + 1].localScale, 2, false);
                                i++;
                            }

                            int points;

                            if (i < 1)
                                points = 40;
                            else if (i < 2)
                                points = 30;
                            else if (i < 3)
                                points = 20;
                            else
                                points = -30;

                            instance.SetBonusPoints(points);

                            currentBonus.Add(instance);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns at once, and the destruction happens _time seconds later in the coroutine.
        /// Because _time is an int, the delay is in whole seconds only.
        /// </summary>
        public void RemoveCurrentBonus(int _time)
        {
            StartCoroutine(RemovingCurrentBonus(_time));
        }

        IEnumerator RemovingCurrentBonus(int _time)
        {
            // WaitForSeconds follows Time.timeScale, so the delay is measured in scaled game time.
            yield return new WaitForSeconds(_time);

            // currentBonus is read only after the wait. If ConfigButtonBonus runs in between, the
            // new set is destroyed and the earlier copies remain.
            foreach (Bonus b in currentBonus)
            {
                // DestroyImmediate removes each object within this frame. The list is only read
                // during the loop, so destroying the objects does not disturb the iteration.
                DestroyImmediate(b.gameObject);
            }

            // Emptied afterwards, so the list no longer refers to destroyed objects.
            // StopBonusActions then finds nothing to act on.
            currentBonus.Clear();
        }

        /// <summary>
        /// Calls StopActions on each current element and leaves them in the scene. With an empty
        /// list, nothing happens.
        /// </summary>
        public void StopBonusActions()
        {
            foreach (Bonus b in currentBonus)
            {
                b.StopActions();
            }
        }
    }
}
