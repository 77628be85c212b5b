/*
 * Maps item indices to hashes of their keys so that an item can be found by key with a binary
 * search. iGKeysManager holds one iGHashToIndex entry per item, allocated on the first key
 * assignment, with int.MinValue as the hash of an item that has no key. When sorted, entries are
 * ordered by hash and then by item index, and lookups sort first if needed. Insert, remove and
 * move notifications rewrite the stored item indices so they follow the item list. Keys are hashed
 * upper-cased, and both lookup and the uniqueness check compare hashes only.
 */
namespace EvteRio.Windows.iGridLib
{
  internal class iGKeysManager
  {
    #region Private Members
    private iGHashToIndex[] fKeys = null;
    private bool fSorted = false;

    private bool fCheckUnique = false;
    #endregion

    #region Constructor
    public iGKeysManager(bool checkUnique)
    {
      fCheckUnique = checkUnique;
      // The uniqueness check needs neighbours in hash order, so the manager starts out sorted when
      // it is requested.
      fSorted = checkUnique;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Moves a block of changedCount items from changedIndex to newIndex. Moving back with
    /// changedIndex=5, changedCount=2, newIndex=1 turns 5,6 into 1,2 and shifts 1..4 to 3..6.
    /// Moving forward with changedIndex=1, changedCount=2, newIndex=5 turns 1,2 into 5,6 and shifts
    /// 3..6 down to 1..4.
    /// </summary>
    public void AfterItemIndecesChanged(int itemCount, int changedIndex, int changedCount, int newIndex)
    {
      if (fKeys != null)
      {
        for (int i = 0; i < itemCount; i++)
        {
          int itemIndex = fKeys[i].Index;
          if (itemIndex >= changedIndex && itemIndex < changedIndex + changedCount)
          {
            fKeys[i].Index = newIndex + (itemIndex - changedIndex);
            continue;
          }

          if (itemIndex >= newIndex && itemIndex < changedIndex)
          {
            fKeys[i].Index = itemIndex + changedCount;
            continue;
          }

          if (itemIndex >= changedIndex + changedCount && itemIndex < newIndex + changedCount)
          {
            fKeys[i].Index = itemIndex - changedCount;
            continue;
          }
        }

        // The remapped indices break the order, so the next lookup must sort again.
        SetNotSorted();
      }
    }

    public void BeforeAddItems(int index, int count, int oldCount)
    {
      if (fKeys != null)
      {
        int startIndex;
        // When sorted, no hash sorts below int.MinValue, so the search finds where keyless entries
        // for this index belong. The complement of a negative result is that insertion point.
        if (!fSorted) 
          startIndex = index;
        else
          startIndex = System.Array.BinarySearch(fKeys, 0, oldCount, new iGHashToIndex(int.MinValue, index));
        if (startIndex < 0)
          startIndex = ~startIndex;

        fKeys = (iGHashToIndex[])iGArrayManager.ExtendArray(fKeys, typeof(iGHashToIndex), startIndex, count, oldCount, false);

        for (int i = startIndex + count - 1; i >= startIndex; i--)
          fKeys[i] = new iGHashToIndex(int.MinValue, index + i - startIndex);

        // Only entries after the new block are shifted up by count, and only when they point at or
        // past the insertion index.
        for (int i = count + oldCount - 1; i >= count + startIndex; i--)
        {
          if (fKeys[i].Index >= index)
            fKeys[i].Index += count;
        }
      }
    }

    /// <summary>
    /// Compacts the entries of surviving items to the front in their old order, so the sort order
    /// stays valid. Indices above the removed range drop by count: removing index 2 with count 1
    /// turns item 5 into 4.
    /// </summary>
    public void BeforeRemoveItems(int index, int count, int oldCount)
    {
      if (fKeys != null)
      {
        int j = 0;
        for (int i = 0; i < oldCount; i++)
        {
          int itemIndex = fKeys[i].Index;
          if (itemIndex < index || itemIndex >= index + count)
          {
            fKeys[j] = fKeys[i];
            if (itemIndex > index)
              fKeys[j].Index -= count;
            j++;
          }
        }
      }
    }

    /// <summary>
    /// Whitespace-only and empty keys become null, which means no key.
    /// </summary>
    public static string AdjustKey(string key)
    {
      if (key != null)
      {
        key = key.Trim();
        if (key.Length == 0)
          key = null;
      }

      return key;
    }

    public string SetItemKey(int itemIndex, string key, string oldKey, int itemCount, int defaultCapacity, bool checkUnique)
    {
      key = AdjustKey(key);
      SetItemKeyNoTrim(itemIndex, key, oldKey, itemCount, defaultCapacity, checkUnique);
      return key;
    }

    public static int GetHashFromKey(string key)
    {
      // This is the same sentinel used for keyless items.
      if (key == null || key.Length == 0)
        return int.MinValue;
      return key.ToUpper().GetHashCode();
    }

    public void SetItemKeyNoTrim(int itemIndex, string key, string oldKey, int itemCount, int defaultCapacity, bool checkUnique)
    {
      if (fKeys == null) 
      {
        // The array gets max(itemCount, defaultCapacity) slots, and each existing item starts
        // keyless.
        fKeys = new iGHashToIndex[(itemCount > defaultCapacity) ? itemCount :
          defaultCapacity];
        for (int i = 0; i < itemCount; i++) 
          fKeys[i] = new iGHashToIndex(int.MinValue, i);
      }
      
      iGHashToIndex hashToIndex = new iGHashToIndex(GetHashFromKey(key), itemIndex);
      
      if (!fSorted) 
      {
        fKeys[itemIndex] = hashToIndex;
        return;
      }
      
      int keyIndex = System.Array.BinarySearch(fKeys, 0, itemCount, hashToIndex);
      // An exact match on both hash and index means this entry is already stored.
      if (keyIndex >= 0)
        return;
      
      keyIndex = ~keyIndex;

      // The check runs only when both the manager flag and the per-call flag are set, and keyless
      // items are never checked. Equal hashes sort next to each other, so only the two neighbours
      // of the insertion point are compared.
      if (fCheckUnique && hashToIndex.Hash != int.MinValue)
      {
        if (checkUnique)
        {
          if ((keyIndex < itemCount && hashToIndex.Hash == fKeys[keyIndex].Hash) ||
              (keyIndex > 0 && hashToIndex.Hash == fKeys[keyIndex - 1].Hash))
            throw new System.ArgumentException("Key already exists");
        }
      }

      int oldKeyIndex = GetKeyIndexFromItemIndex(itemIndex, oldKey, itemCount);
      // The entries between the old and the new position slide one step to close the gap. With the
      // old entry at 2 and the insertion point at 5, entries 3 and 4 move to 2 and 3, and the new
      // entry lands at 4.
      if (oldKeyIndex != keyIndex) 
      {
        if (oldKeyIndex < keyIndex) 
        {
          if ((keyIndex - oldKeyIndex) > 1)
            System.Array.Copy(fKeys, oldKeyIndex+1, fKeys, oldKeyIndex, keyIndex-oldKeyIndex-1);
          fKeys[keyIndex-1] = hashToIndex;
        }
        else 
        {
          System.Array.Copy(fKeys, keyIndex, fKeys, keyIndex+1, oldKeyIndex - keyIndex);
          fKeys[keyIndex] = hashToIndex;
        }
      } 
      else 
        fKeys[keyIndex] = hashToIndex;
    }

    public int GetItemIndexFromKey(string key, int itemCount)
    {
      if (fKeys == null)
        return -1;

      SortIfNotSorted(itemCount);

      // A probe index of -1 makes CompareTo compare by hash only, so any entry with this hash
      // matches.
      int keyIndex = System.Array.BinarySearch(fKeys, 0, itemCount, new iGHashToIndex(GetHashFromKey(key), -1));

      if (keyIndex >= 0)
        return fKeys[keyIndex].Index;

      return -1;
    }

    private void SortIfNotSorted(int itemCount)
    {
      if (!fSorted)
      {
        if (fKeys != null)
          System.Array.Sort(fKeys, 0, itemCount);
        fSorted = true;
      }
    }

    private int GetKeyIndexFromItemIndex(int index, string key, int itemCount)
    {
      if (fKeys == null)
        return -1;

      int res = System.Array.BinarySearch(fKeys, 0, itemCount, new iGHashToIndex(GetHashFromKey(key), index));
      return res;
    }

    public void SetNotSorted()
    {
      fSorted = false;
    }

    public void SortIfShouldBeSorted(int itemCount)
    {
      // Sorting is forced only while uniqueness is checked.
      if (fCheckUnique)
        SortIfNotSorted(itemCount);
    }

    public void SetCheckUnique(bool value, int itemCount)
    {
      if (fCheckUnique == value)
        return;
      fCheckUnique = value;
      if (value)
        SortIfShouldBeSorted(itemCount);
      else if (itemCount == 0)
        fSorted = false;
    }

    public bool GetCheckUnique()
    {
      return fCheckUnique;
    }
    #endregion
  }

  internal struct iGHashToIndex : System.IComparable
  {
    public int Hash;
    public int Index;

    public iGHashToIndex(int hash, int index)
    {
      Hash = hash;
      Index = index;
    }

    /// <summary>
    /// Orders entries by hash and then by index. An Index of -1 on the other entry turns off the
    /// index comparison.
    /// </summary>
    public int CompareTo(object obj)
    {
      iGHashToIndex otherKeyAndIndex = (iGHashToIndex)obj;
      int res = Hash.CompareTo(otherKeyAndIndex.Hash);
      if (res == 0 && otherKeyAndIndex.Index != -1)
        return Index.CompareTo(otherKeyAndIndex.Index);
      return res;
    }
  }
}
