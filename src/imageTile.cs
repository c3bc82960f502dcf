/*
 * Shows one of twenty-four assigned scene objects, picked by the level number held on the
 * GameManager singleton. Every frame, Update reads GameManager.Instance.levelNum and tests it
 * against each value from 0 to 23 in its own block. The block that matches turns on the object
 * whose field number is one higher than the level number and turns off the other twenty-three.
 * Nothing is stored between frames, so the shown object follows levelNum as soon as it changes. A
 * value outside 0 to 23 matches no block and leaves every object as it last was.
 */
using UnityEngine;
using UnityEngine.UI;
using PowerTools;

/// <summary>
/// GameManager.Instance must be non-null whenever this component runs, because Update reads
/// levelNum through it up to twenty-four times per frame without any check.
/// </summary>
public class imageTile : MonoBehaviour
{
	
	/// <summary>
	/// title1 through title24 form an ordered set where titleN is shown when levelNum is N minus 1,
	/// so title1 belongs to level 0 and title24 to level 23.
	/// </summary>
	public GameObject title1;
	public GameObject title2;
	public GameObject title3;
	public GameObject title4;
	public GameObject title5;
	public GameObject title6;
	public GameObject title7;
	public GameObject title8;
	public GameObject title9;
	public GameObject title10;
	public GameObject title11;
	public GameObject title12;
	public GameObject title13;
	public GameObject title14;
	public GameObject title15;
	public GameObject title16;
	public GameObject title17;
	public GameObject title18;
	public GameObject title19;
	public GameObject title20;
	public GameObject title21;
	public GameObject title22;
	public GameObject title23;
	/// <summary>
	/// All twenty-four fields must be assigned in the Inspector, since a matching block calls
	/// SetActive on every one of them. If two fields point at the same object, the later call in
	/// the block decides its final state.
	/// </summary>
	public GameObject title24;

	/// <summary>
	/// Start does nothing, so until the first Update runs, each title keeps the active state it was
	/// given in the scene.
	/// </summary>
	void Start ()
	{
	}
	
	/// <summary>
	/// Unity runs this once per frame while the component is enabled and its GameObject is active.
	/// The ifs are not chained with else, so all twenty-four comparisons are made every frame even
	/// after a match; at most one can succeed because the tested values differ. Because the states
	/// are rewritten every frame, any other script that toggles these titles is overridden on the
	/// next frame while levelNum is in range.
	/// </summary>
	void Update ()
	{
		// Level 0 shows title1. A negative levelNum fails this test and every later one, so no
		// title is changed.
		if(GameManager.Instance.levelNum.Equals(0))
		{
			// If this component sits on one of the title objects or on a child of one, turning
			// that object off stops Update from being called. The shown title then could not
			// change again until something else reactivates it.
			title1.SetActive (true);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 1 shows title2. Every block has the same shape, with its single true call moved
		// one field further down for each step in the level number.
		if(GameManager.Instance.levelNum.Equals(1))
		{
			title1.SetActive (false);
			title2.SetActive (true);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 2 shows title3. Each block writes all twenty-four states, so the result doesn't
		// depend on the previous level; jumping from level 0 straight to level 2 still turns
		// title1 off.
		if(GameManager.Instance.levelNum.Equals(2))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (true);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 3 shows title4. Adding a title needs a new field, a new block, and an extra false
		// call in every existing block; without that call, the new object keeps its state on those
		// levels.
		if(GameManager.Instance.levelNum.Equals(3))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (true);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 4 shows title5, keeping the offset of one between the level number and the field
		// number.
		if(GameManager.Instance.levelNum.Equals(4))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (true);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 5 shows title6. With levelNum at 5, the blocks for 0 to 4 and for 6 to 23 are
		// tested and skipped, and only this one runs.
		if(GameManager.Instance.levelNum.Equals(5))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (true);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 6 shows title7. The false calls on both sides of the true one hide whichever title
		// an earlier level left on, whether its field number is lower or higher.
		if(GameManager.Instance.levelNum.Equals(6))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (true);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 7 shows title8.
		if(GameManager.Instance.levelNum.Equals(7))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (true);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 8 shows title9.
		if(GameManager.Instance.levelNum.Equals(8))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (true);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 9 shows title10, where the field number reaches two digits while the level number
		// is still one digit.
		if(GameManager.Instance.levelNum.Equals(9))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (true);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 10 shows title11. From here on, the field number is always the two-digit level
		// number plus one, for example 10 to 11.
		if(GameManager.Instance.levelNum.Equals(10))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (true);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 11 shows title12.
		if(GameManager.Instance.levelNum.Equals(11))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (true);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 12 shows title13.
		if(GameManager.Instance.levelNum.Equals(12))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (true);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 13 shows title14.
		if(GameManager.Instance.levelNum.Equals(13))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (true);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 14 shows title15.
		if(GameManager.Instance.levelNum.Equals(14))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (true);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 15 shows title16.
		if(GameManager.Instance.levelNum.Equals(15))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (true);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 16 shows title17.
		if(GameManager.Instance.levelNum.Equals(16))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (true);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 17 shows title18.
		if(GameManager.Instance.levelNum.Equals(17))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (true);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 18 shows title19.
		if(GameManager.Instance.levelNum.Equals(18))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (true);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 19 shows title20.
		if(GameManager.Instance.levelNum.Equals(19))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (true);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 20 shows title21.
		if(GameManager.Instance.levelNum.Equals(20))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (true);
			title22.SetActive (false);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 21 shows title22.
		if(GameManager.Instance.levelNum.Equals(21))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (true);
			title23.SetActive (false);
			title24.SetActive (false);
		}
		// Level 22 shows title23.
		if(GameManager.Instance.levelNum.Equals(22))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (true);
			title24.SetActive (false);
		}
		// Level 23 shows title24, the last field. A levelNum of 24 or more matches nothing, so
		// title24 stays on after level 23 until levelNum returns to the 0 to 22 range.
		if(GameManager.Instance.levelNum.Equals(23))
		{
			title1.SetActive (false);
			title2.SetActive (false);
			title3.SetActive (false);
			title4.SetActive (false);
			title5.SetActive (false);
			title6.SetActive (false);
			title7.SetActive (false);
			title8.SetActive (false);
			title9.SetActive (false);
			title10.SetActive (false);
			title11.SetActive (false);
			title12.SetActive (false);
			title13.SetActive (false);
			title14.SetActive (false);
			title15.SetActive (false);
			title16.SetActive (false);
			title17.SetActive (false);
			title18.SetActive (false);
			title19.SetActive (false);
			title20.SetActive (false);
			title21.SetActive (false);
			title22.SetActive (false);
			title23.SetActive (false);
			// This true call comes after the twenty-three false ones. If title24 shared its object
			// with an earlier field, that object would still end up active for level 23.
			title24.SetActive (true);
		}
	}
}
