/*
 * Shows one letter from a texture atlas. On Start it reads the stored "word" string, maps its
 * first character a–z to 0–25, and moves the material's texture offset to that cell. The cells
 * form a grid six columns wide, 0.166 apart in x, with rows starting at y 0.83 and stepping down
 * by 0.166.
 */
using UnityEngine;

[System.Serializable]
public class SetWordSheet : MonoBehaviour {
	public virtual  void  Start () {
		WordChar();
	}
	private void  WordChar () {
		string firstChar;
		int charIndex;
		// The stored value needs at least one character; an empty string makes Substring throw and
		// leaves the offset unchanged.
		firstChar = PlayerPrefs.GetString("word");
		firstChar = firstChar.Substring(0, 1);
		// Matching is exact and case-sensitive, so an uppercase letter, a digit or any other first
		// character falls through to 0, the same cell as "a".
		charIndex = 0;
		if (firstChar.Equals("a")) {
			charIndex = 0;
		} else 
			if (firstChar.Equals("b")) {
			charIndex = 1;
		} else 
			if (firstChar.Equals("c")) {
			charIndex = 2;
		} else 
			if (firstChar.Equals("d")) {
			charIndex = 3;
		} else 
			if (firstChar.Equals("e")) {
			charIndex = 4;
		} else 
			if (firstChar.Equals("f")) {
			charIndex = 5;
		} else 
			if (firstChar.Equals("g")) {
			charIndex = 6;
		} else 
			if (firstChar.Equals("h")) {
			charIndex = 7;
		} else 
			if (firstChar.Equals("i")) {
			charIndex = 8;
		} else 
			if (firstChar.Equals("j")) {
			charIndex = 9;
		} else 
			if (firstChar.Equals("k")) {
			charIndex = 10;
		} else 
			if (firstChar.Equals("l")) {
			charIndex = 11;
		} else 
			if (firstChar.Equals("m")) {
			charIndex = 12;
		} else 
			if (firstChar.Equals("n")) {
			charIndex = 13;
		} else 
			if (firstChar.Equals("o")) {
			charIndex = 14;
		} else 
			if (firstChar.Equals("p")) {
			charIndex = 15;
		} else 
			if (firstChar.Equals("q")) {
			charIndex = 16;
		} else 
			if (firstChar.Equals("r")) {
			charIndex = 17;
		} else 
			if (firstChar.Equals("s")) {
			charIndex = 18;
		} else 
			if (firstChar.Equals("t")) {
			charIndex = 19;
		} else 
			if (firstChar.Equals("u")) {
			charIndex = 20;
		} else 
			if (firstChar.Equals("v")) {
			charIndex = 21;
		} else 
			if (firstChar.Equals("w")) {
			charIndex = 22;
		} else 
			if (firstChar.Equals("x")) {
			charIndex = 23;
		} else 
			if (firstChar.Equals("y")) {
			charIndex = 24;
		} else 
			if (firstChar.Equals("z")) {
			charIndex = 25;
		}
		FindChar(charIndex);
	}
	/// <summary>
	/// Index i sits in column i % 6 and row i / 6, giving x = 0.166 * column and y = 0.83 - 0.166 *
	/// row. For example, "h" (7) is column 1, row 1, which gives (0.166, 0.664). Any type outside 0
	/// to 25 leaves the offset as it was.
	/// </summary>
	public virtual  void  FindChar ( int type  ) {
		if (type == 0) {
			// renderer.material yields this object's own material instance, so other objects
			// sharing the material are not shifted.
			renderer.material.mainTextureOffset = new Vector2(0, 0.83f);
		} else if (type == 1) {
    			renderer.material.mainTextureOffset = new Vector2(0.166f, 0.83f);
		} else if (type == 2) {
    			renderer.material.mainTextureOffset = new Vector2(0.332f, 0.83f);
		} else if (type == 3) {
    			renderer.material.mainTextureOffset = new Vector2(0.498f, 0.83f);
		} else if (type == 4) {
    			renderer.material.mainTextureOffset = new Vector2(0.664f, 0.83f);
		} else if (type == 5) {
    			renderer.material.mainTextureOffset = new Vector2(0.83f, 0.83f);
		} else if (type == 6) {
    			renderer.material.mainTextureOffset = new Vector2(0, 0.664f);
		} else if (type == 7) {
    			renderer.material.mainTextureOffset = new Vector2(0.166f, 0.664f);
		} else if (type == 8) {
    			renderer.material.mainTextureOffset = new Vector2(0.332f, 0.664f);
		} else if (type == 9) {
    			renderer.material.mainTextureOffset = new Vector2(0.498f, 0.664f);
		} else if (type == 10) {
    			renderer.material.mainTextureOffset = new Vector2(0.664f, 0.664f);
		} else if (type == 11) {
    			renderer.material.mainTextureOffset = new Vector2(0.83f, 0.664f);
		} else if (type == 12) {
    			renderer.material.mainTextureOffset = new Vector2(0, 0.498f);
		} else if (type == 13) {
    			renderer.material.mainTextureOffset = new Vector2(0.166f, 0.498f);
		} else if (type == 14) {
    			renderer.material.mainTextureOffset = new Vector2(0.332f, 0.498f);
		} else if (type == 15) {
    			renderer.material.mainTextureOffset = new Vector2(0.498f, 0.498f);
		} else if (type == 16) {
    			renderer.material.mainTextureOffset = new Vector2(0.664f, 0.498f);
		} else if (type == 17) {
    			renderer.material.mainTextureOffset = new Vector2(0.83f, 0.498f);
		} else if (type == 18) {
    			renderer.material.mainTextureOffset = new Vector2(0, 0.332f);
		} else if (type == 19) {
    			renderer.material.mainTextureOffset = new Vector2(0.166f, 0.332f);
		} else if (type == 20) {
    			renderer.material.mainTextureOffset = new Vector2(0.332f, 0.332f);
		} else if (type == 21) {
    			renderer.material.mainTextureOffset = new Vector2(0.498f, 0.332f);
		} else if (type == 22) {
    			renderer.material.mainTextureOffset = new Vector2(0.664f, 0.332f);
		} else if (type == 23) {
    			renderer.material.mainTextureOffset = new Vector2(0.83f, 0.332f);
		} else if (type == 24) {
    			renderer.material.mainTextureOffset = new Vector2(0, 0.166f);
		} else if (type == 25) {
    			renderer.material.mainTextureOffset = new Vector2(0.166f, 0.166f);
		}
	}
}
