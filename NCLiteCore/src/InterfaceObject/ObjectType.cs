namespace NCLiteCore.InterfaceObject
{
	///<summary>
	///<para>命令類型 
	///<br></br>1 - 讀取數量 (Read Counters)
	///<br></br>2 - 讀取量棒/量規資訊 (Load Probe)
	///<br></br>3 - 量棒與量規 (Probe Rotation)
	///<br></br>4 - 轉動旋台 (Rotary Table)
	///<br></br>5 - 轉動腕 (Move Wrist)
	///<br></br>6 - 移動 (Move)
	///<br></br>7 - 量測 (Measure)
	///<br></br>8 - 量測旋轉 (Measure Rotary)
	///<br></br>9 - 搜尋量測 (Search Move)
	///<br></br>10 - 計算 (Find point)
	///<br></br>11 - 使用工件座標 (Acrive Work Offset)
	///<br></br>12 - 更新刀補系統 (Update Tool Offset)
	///<br></br>13 - 更新工件系統 (Update Work Offset)
	///<br></br>14 - 取得工件座標 (Get Work Offset)
	///<br></br>15 - 取得工具補正 (Get Tool Offset)
	///<br></br>16 - 手動量測 (Manual Measure)
	///<br></br>17 - 設置G68 (Set G68)
	///<br></br>18 - 暫停
	///<br></br>19 - 搜尋量測(RotaryTable)
	///</para></summary>
	public enum ObjectType
	{
		/// <summary>
		/// Each value is set explicitly so it matches the number in the summary above; changing one
		/// changes the meaning of any stored or sent value.
		/// </summary>
		Unknown = 0,
		ReadCounters = 1,
		LoadProbe = 2,
		ProbeRotation = 3,
		MoveRotaryTable = 4,
		MoveWrist = 5,
		Move = 6,
		Measure = 7,
		MeasureRotary = 8,
		SearchMeasure = 9,
		FindPoint = 10,
		ActiveWorkOffset = 11,
		UpdateToolOffset = 12,
		UpdateWorkOffset = 13,
		GetWorkOffset = 14,
		GetToolOffset = 15,
		ManualMeasure = 16,
		SetG68 = 17,
		Suspend = 18,
		/// <summary>
		/// There is no name for 19 in the summary's own wording, so this entry is the name used.
		/// </summary>
		SearchMoveRotaryTable = 19
	}
}
