/*
 * Holds a number object and its start position, plus a private index.
 */
using battleClient.number;
using UnityEngine;

namespace battleClient.number
{
    public class NumberData
    {
        private int Index;
        public GameObject goNumber;
        public Vector3 v3StartPositon = new Vector3(0, 0, 0);
    }
}
