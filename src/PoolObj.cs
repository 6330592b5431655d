/*
 * Keeps a reusable stack of components for each type. The statics sit in the generic class, so
 * each closed PoolObj<T> has its own original and its own stack. Create pops a pooled object or
 * clones the original given to SetOriginal, then calls Init. Pool calls Sleep before pushing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class PoolObj<T> : MonoBehaviour {

	protected PoolObj() {}

	//	Poolからの初期化
	public abstract void Init();

	//	Poolに戻すときに呼ばれる
	public abstract void Sleep();

	static private GameObject mOriginal = null;
	//	このメソッドを派生クラスで呼んでオブジェクトをセットする
	static public void SetOriginal( GameObject origin ) {
		mOriginal = origin;
	}

	//	インスタンスを生成する
	static public T Create() {
		T ret;
		if (mObjPool.Count > 0) {
			ret = Pop();
		}
		else {
			GameObject obj = Object.Instantiate(mOriginal);
			ret = obj.GetComponent<T>();
		}
		(ret as PoolObj<T>).Init();
		return ret;
	}

	static private Stack<T> mObjPool = new Stack<T>();
	
	static private T Pop() {
		T ret = mObjPool.Pop();
		return ret;
	}

	static public void Pool( T obj ) {
		(obj as PoolObj<T>).Sleep();
		mObjPool.Push( obj );
	}

	public static void Clear() {
		mObjPool.Clear();
	}
}

///////////////////////////////////////EOF
