/*
 * Supplies the rating data that TEVproc sizes valves from: coefficient tables per refrigerant
 * group, 18 rows each, and index lists giving the row that each valve of a family rates from. Rows
 * scale with nominal size; for example, vcap12s row 17 is 3.048 / 0.0127 = 240 times row 0, the
 * same ratio as 60 / 0.25 tons. Columns run from the warmest to the coldest temperature, which is
 * the descending order linterptev needs when teveqn1 interpolates a valve's coefficients at the
 * evaporator temperature. Each extended-range table opens with the last column of its group table
 * (0.01041, 0.008364, 0.01189), so ratings continue without a step at -40 F. Every row number in
 * the index lists lies in 0 to 17.
 */
namespace Torlalia
{
	/// <summary>
	/// Placeholder data, not ratings: the valve catalogue that TEVproc reads (rating coefficients and the
	/// index arrays that map each valve family to them). The numbers only give every valve type a working,
	/// plausible selection; they are not manufacturer's ratings.
	/// </summary>
	public partial class TEVproc : Distproc
	{
		// Rating rows: one row per nominal size (1/4 .. 60 tons of R-22), one coefficient per evaporator
		// temperature of the refrigerant's rtemp table (r22stemp etc.); flow = rcap * sqrt(ldensity * stddensity)
		// * sqrt(dp / 100) in lb/min (teveqn1).
		// R-12 group, 40 .. -40 F
		private static TEV5cap[] vcap12s =
		{
			new TEV5cap(0.0127f, 0.01232f, 0.01181f, 0.01156f, 0.01118f, 0.01041f),
			new TEV5cap(0.0254f, 0.02464f, 0.02362f, 0.02311f, 0.02235f, 0.02083f),
			new TEV5cap(0.0508f, 0.04928f, 0.04724f, 0.04623f, 0.0447f, 0.04166f),
			new TEV5cap(0.0762f, 0.07391f, 0.07087f, 0.06934f, 0.06706f, 0.06248f),
			new TEV5cap(0.1016f, 0.09855f, 0.09449f, 0.09246f, 0.08941f, 0.08331f),
			new TEV5cap(0.127f, 0.1232f, 0.1181f, 0.1156f, 0.1118f, 0.1041f),
			new TEV5cap(0.1524f, 0.1478f, 0.1417f, 0.1387f, 0.1341f, 0.125f),
			new TEV5cap(0.2032f, 0.1971f, 0.189f, 0.1849f, 0.1788f, 0.1666f),
			new TEV5cap(0.254f, 0.2464f, 0.2362f, 0.2311f, 0.2235f, 0.2083f),
			new TEV5cap(0.3048f, 0.2957f, 0.2835f, 0.2774f, 0.2682f, 0.2499f),
			new TEV5cap(0.4064f, 0.3942f, 0.378f, 0.3698f, 0.3576f, 0.3332f),
			new TEV5cap(0.508f, 0.4928f, 0.4724f, 0.4623f, 0.447f, 0.4166f),
			new TEV5cap(0.6096f, 0.5913f, 0.5669f, 0.5547f, 0.5364f, 0.4999f),
			new TEV5cap(0.8128f, 0.7884f, 0.7559f, 0.7396f, 0.7153f, 0.6665f),
			new TEV5cap(1.016f, 0.9855f, 0.9449f, 0.9246f, 0.8941f, 0.8331f),
			new TEV5cap(1.524f, 1.478f, 1.417f, 1.387f, 1.341f, 1.25f),
			new TEV5cap(2.032f, 1.971f, 1.89f, 1.849f, 1.788f, 1.666f),
			new TEV5cap(3.048f, 2.957f, 2.835f, 2.774f, 2.682f, 2.499f)
		};

		// R-22 and R-410A groups, 40 .. -40 F
		private static TEV5cap[] vcap22s =
		{
			new TEV5cap(0.0102f, 0.009894f, 0.009486f, 0.009282f, 0.008976f, 0.008364f),
			new TEV5cap(0.0204f, 0.01979f, 0.01897f, 0.01856f, 0.01795f, 0.01673f),
			new TEV5cap(0.0408f, 0.03958f, 0.03794f, 0.03713f, 0.0359f, 0.03346f),
			new TEV5cap(0.0612f, 0.05936f, 0.05692f, 0.05569f, 0.05386f, 0.05018f),
			new TEV5cap(0.0816f, 0.07915f, 0.07589f, 0.07426f, 0.07181f, 0.06691f),
			new TEV5cap(0.102f, 0.09894f, 0.09486f, 0.09282f, 0.08976f, 0.08364f),
			new TEV5cap(0.1224f, 0.1187f, 0.1138f, 0.1114f, 0.1077f, 0.1004f),
			new TEV5cap(0.1632f, 0.1583f, 0.1518f, 0.1485f, 0.1436f, 0.1338f),
			new TEV5cap(0.204f, 0.1979f, 0.1897f, 0.1856f, 0.1795f, 0.1673f),
			new TEV5cap(0.2448f, 0.2375f, 0.2277f, 0.2228f, 0.2154f, 0.2007f),
			new TEV5cap(0.3264f, 0.3166f, 0.3036f, 0.297f, 0.2872f, 0.2676f),
			new TEV5cap(0.408f, 0.3958f, 0.3794f, 0.3713f, 0.359f, 0.3346f),
			new TEV5cap(0.4896f, 0.4749f, 0.4553f, 0.4455f, 0.4308f, 0.4015f),
			new TEV5cap(0.6528f, 0.6332f, 0.6071f, 0.594f, 0.5745f, 0.5353f),
			new TEV5cap(0.816f, 0.7915f, 0.7589f, 0.7426f, 0.7181f, 0.6691f),
			new TEV5cap(1.224f, 1.187f, 1.138f, 1.114f, 1.077f, 1.004f),
			new TEV5cap(1.632f, 1.583f, 1.518f, 1.485f, 1.436f, 1.338f),
			new TEV5cap(2.448f, 2.375f, 2.277f, 2.228f, 2.154f, 2.007f)
		};

		// R-500, 40 .. 0 F
		private static TEV2cap[] vcap500 =
		{
			new TEV2cap(0.012f, 0.01164f, 0.01116f),
			new TEV2cap(0.024f, 0.02328f, 0.02232f),
			new TEV2cap(0.048f, 0.04656f, 0.04464f),
			new TEV2cap(0.072f, 0.06984f, 0.06696f),
			new TEV2cap(0.096f, 0.09312f, 0.08928f),
			new TEV2cap(0.12f, 0.1164f, 0.1116f),
			new TEV2cap(0.144f, 0.1397f, 0.1339f),
			new TEV2cap(0.192f, 0.1862f, 0.1786f),
			new TEV2cap(0.24f, 0.2328f, 0.2232f),
			new TEV2cap(0.288f, 0.2794f, 0.2678f),
			new TEV2cap(0.384f, 0.3725f, 0.3571f),
			new TEV2cap(0.48f, 0.4656f, 0.4464f),
			new TEV2cap(0.576f, 0.5587f, 0.5357f),
			new TEV2cap(0.768f, 0.745f, 0.7142f),
			new TEV2cap(0.96f, 0.9312f, 0.8928f),
			new TEV2cap(1.44f, 1.397f, 1.339f),
			new TEV2cap(1.92f, 1.862f, 1.786f),
			new TEV2cap(2.88f, 2.794f, 2.678f)
		};

		// R-502 group, 40 .. -40 F
		private static TEV5cap[] vcap502s =
		{
			new TEV5cap(0.0145f, 0.01407f, 0.01349f, 0.0132f, 0.01276f, 0.01189f),
			new TEV5cap(0.029f, 0.02813f, 0.02697f, 0.02639f, 0.02552f, 0.02378f),
			new TEV5cap(0.058f, 0.05626f, 0.05394f, 0.05278f, 0.05104f, 0.04756f),
			new TEV5cap(0.087f, 0.08439f, 0.08091f, 0.07917f, 0.07656f, 0.07134f),
			new TEV5cap(0.116f, 0.1125f, 0.1079f, 0.1056f, 0.1021f, 0.09512f),
			new TEV5cap(0.145f, 0.1407f, 0.1349f, 0.132f, 0.1276f, 0.1189f),
			new TEV5cap(0.174f, 0.1688f, 0.1618f, 0.1583f, 0.1531f, 0.1427f),
			new TEV5cap(0.232f, 0.225f, 0.2158f, 0.2111f, 0.2042f, 0.1902f),
			new TEV5cap(0.29f, 0.2813f, 0.2697f, 0.2639f, 0.2552f, 0.2378f),
			new TEV5cap(0.348f, 0.3376f, 0.3236f, 0.3167f, 0.3062f, 0.2854f),
			new TEV5cap(0.464f, 0.4501f, 0.4315f, 0.4222f, 0.4083f, 0.3805f),
			new TEV5cap(0.58f, 0.5626f, 0.5394f, 0.5278f, 0.5104f, 0.4756f),
			new TEV5cap(0.696f, 0.6751f, 0.6473f, 0.6334f, 0.6125f, 0.5707f),
			new TEV5cap(0.928f, 0.9002f, 0.863f, 0.8445f, 0.8166f, 0.761f),
			new TEV5cap(1.16f, 1.125f, 1.079f, 1.056f, 1.021f, 0.9512f),
			new TEV5cap(1.74f, 1.688f, 1.618f, 1.583f, 1.531f, 1.427f),
			new TEV5cap(2.32f, 2.25f, 2.158f, 2.111f, 2.042f, 1.902f),
			new TEV5cap(3.48f, 3.376f, 3.236f, 3.167f, 3.062f, 2.854f)
		};

		// R-12 extended range, -40 .. -60 F
		private static TEV1cap[] vcap12x =
		{
			new TEV1cap(0.01041f, 0.009789f),
			new TEV1cap(0.02083f, 0.01958f),
			new TEV1cap(0.04166f, 0.03916f),
			new TEV1cap(0.06248f, 0.05873f),
			new TEV1cap(0.08331f, 0.07831f),
			new TEV1cap(0.1041f, 0.09789f),
			new TEV1cap(0.125f, 0.1175f),
			new TEV1cap(0.1666f, 0.1566f),
			new TEV1cap(0.2083f, 0.1958f),
			new TEV1cap(0.2499f, 0.2349f),
			new TEV1cap(0.3332f, 0.3133f),
			new TEV1cap(0.4166f, 0.3916f),
			new TEV1cap(0.4999f, 0.4699f),
			new TEV1cap(0.6665f, 0.6265f),
			new TEV1cap(0.8331f, 0.7831f),
			new TEV1cap(1.25f, 1.175f),
			new TEV1cap(1.666f, 1.566f),
			new TEV1cap(2.499f, 2.349f)
		};

		// R-22 extended range, -40 .. -80 F
		private static TEV2cap[] vcap22x =
		{
			new TEV2cap(0.008364f, 0.007862f, 0.00736f),
			new TEV2cap(0.01673f, 0.01572f, 0.01472f),
			new TEV2cap(0.03346f, 0.03145f, 0.02944f),
			new TEV2cap(0.05018f, 0.04717f, 0.04416f),
			new TEV2cap(0.06691f, 0.0629f, 0.05888f),
			new TEV2cap(0.08364f, 0.07862f, 0.0736f),
			new TEV2cap(0.1004f, 0.09435f, 0.08832f),
			new TEV2cap(0.1338f, 0.1258f, 0.1178f),
			new TEV2cap(0.1673f, 0.1572f, 0.1472f),
			new TEV2cap(0.2007f, 0.1887f, 0.1766f),
			new TEV2cap(0.2676f, 0.2516f, 0.2355f),
			new TEV2cap(0.3346f, 0.3145f, 0.2944f),
			new TEV2cap(0.4015f, 0.3774f, 0.3533f),
			new TEV2cap(0.5353f, 0.5032f, 0.4711f),
			new TEV2cap(0.6691f, 0.629f, 0.5888f),
			new TEV2cap(1.004f, 0.9435f, 0.8832f),
			new TEV2cap(1.338f, 1.258f, 1.178f),
			new TEV2cap(2.007f, 1.887f, 1.766f)
		};

		// R-502 extended range, -40 .. -80 F
		private static TEV2cap[] vcap502x =
		{
			new TEV2cap(0.01189f, 0.01118f, 0.01046f),
			new TEV2cap(0.02378f, 0.02235f, 0.02093f),
			new TEV2cap(0.04756f, 0.04471f, 0.04185f),
			new TEV2cap(0.07134f, 0.06706f, 0.06278f),
			new TEV2cap(0.09512f, 0.08941f, 0.08371f),
			new TEV2cap(0.1189f, 0.1118f, 0.1046f),
			new TEV2cap(0.1427f, 0.1341f, 0.1256f),
			new TEV2cap(0.1902f, 0.1788f, 0.1674f),
			new TEV2cap(0.2378f, 0.2235f, 0.2093f),
			new TEV2cap(0.2854f, 0.2682f, 0.2511f),
			new TEV2cap(0.3805f, 0.3577f, 0.3348f),
			new TEV2cap(0.4756f, 0.4471f, 0.4185f),
			new TEV2cap(0.5707f, 0.5365f, 0.5022f),
			new TEV2cap(0.761f, 0.7153f, 0.6696f),
			new TEV2cap(0.9512f, 0.8941f, 0.8371f),
			new TEV2cap(1.427f, 1.341f, 1.256f),
			new TEV2cap(1.902f, 1.788f, 1.674f),
			new TEV2cap(2.854f, 2.682f, 2.511f)
		};

		// R-124, 60 .. 40 F
		private static TEV1cap[] vcap124 =
		{
			new TEV1cap(0.01288f, 0.0125f),
			new TEV1cap(0.02575f, 0.025f),
			new TEV1cap(0.0515f, 0.05f),
			new TEV1cap(0.07725f, 0.075f),
			new TEV1cap(0.103f, 0.1f),
			new TEV1cap(0.1288f, 0.125f),
			new TEV1cap(0.1545f, 0.15f),
			new TEV1cap(0.206f, 0.2f),
			new TEV1cap(0.2575f, 0.25f),
			new TEV1cap(0.309f, 0.3f),
			new TEV1cap(0.412f, 0.4f),
			new TEV1cap(0.515f, 0.5f),
			new TEV1cap(0.618f, 0.6f),
			new TEV1cap(0.824f, 0.8f),
			new TEV1cap(1.03f, 1.0f),
			new TEV1cap(1.545f, 1.5f),
			new TEV1cap(2.06f, 2.0f),
			new TEV1cap(3.09f, 3.0f)
		};

		// R-13 group, -60 .. -120 F
		private static TEV3cap[] vcap13 =
		{
			new TEV3cap(0.01f, 0.0095f, 0.009f, 0.0085f),
			new TEV3cap(0.02f, 0.019f, 0.018f, 0.017f),
			new TEV3cap(0.04f, 0.038f, 0.036f, 0.034f),
			new TEV3cap(0.06f, 0.057f, 0.054f, 0.051f),
			new TEV3cap(0.08f, 0.076f, 0.072f, 0.068f),
			new TEV3cap(0.1f, 0.095f, 0.09f, 0.085f),
			new TEV3cap(0.12f, 0.114f, 0.108f, 0.102f),
			new TEV3cap(0.16f, 0.152f, 0.144f, 0.136f),
			new TEV3cap(0.2f, 0.19f, 0.18f, 0.17f),
			new TEV3cap(0.24f, 0.228f, 0.216f, 0.204f),
			new TEV3cap(0.32f, 0.304f, 0.288f, 0.272f),
			new TEV3cap(0.4f, 0.38f, 0.36f, 0.34f),
			new TEV3cap(0.48f, 0.456f, 0.432f, 0.408f),
			new TEV3cap(0.64f, 0.608f, 0.576f, 0.544f),
			new TEV3cap(0.8f, 0.76f, 0.72f, 0.68f),
			new TEV3cap(1.2f, 1.14f, 1.08f, 1.02f),
			new TEV3cap(1.6f, 1.52f, 1.44f, 1.36f),
			new TEV3cap(2.4f, 2.28f, 2.16f, 2.04f)
		};

		// R-717, 40 .. -30 F
		private static TEV5cap[] vcap717 =
		{
			new TEV5cap(0.002875f, 0.002789f, 0.002702f, 0.002616f, 0.00253f, 0.002444f),
			new TEV5cap(0.00575f, 0.005577f, 0.005405f, 0.005233f, 0.00506f, 0.004887f),
			new TEV5cap(0.0115f, 0.01115f, 0.01081f, 0.01047f, 0.01012f, 0.009775f),
			new TEV5cap(0.01725f, 0.01673f, 0.01622f, 0.0157f, 0.01518f, 0.01466f),
			new TEV5cap(0.023f, 0.02231f, 0.02162f, 0.02093f, 0.02024f, 0.01955f),
			new TEV5cap(0.02875f, 0.02789f, 0.02702f, 0.02616f, 0.0253f, 0.02444f),
			new TEV5cap(0.0345f, 0.03347f, 0.03243f, 0.0314f, 0.03036f, 0.02933f),
			new TEV5cap(0.046f, 0.04462f, 0.04324f, 0.04186f, 0.04048f, 0.0391f),
			new TEV5cap(0.0575f, 0.05577f, 0.05405f, 0.05232f, 0.0506f, 0.04887f),
			new TEV5cap(0.069f, 0.06693f, 0.06486f, 0.06279f, 0.06072f, 0.05865f),
			new TEV5cap(0.092f, 0.08924f, 0.08648f, 0.08372f, 0.08096f, 0.0782f),
			new TEV5cap(0.115f, 0.1115f, 0.1081f, 0.1046f, 0.1012f, 0.09775f),
			new TEV5cap(0.138f, 0.1339f, 0.1297f, 0.1256f, 0.1214f, 0.1173f),
			new TEV5cap(0.184f, 0.1785f, 0.173f, 0.1674f, 0.1619f, 0.1564f),
			new TEV5cap(0.23f, 0.2231f, 0.2162f, 0.2093f, 0.2024f, 0.1955f),
			new TEV5cap(0.345f, 0.3346f, 0.3243f, 0.314f, 0.3036f, 0.2932f),
			new TEV5cap(0.46f, 0.4462f, 0.4324f, 0.4186f, 0.4048f, 0.391f),
			new TEV5cap(0.69f, 0.6693f, 0.6486f, 0.6279f, 0.6072f, 0.5865f)
		};

		// Rating row of each valve of a family (bicap: bivalve, bbicap: bbivalve, ...), the same for every
		// rating table; index by ctable.
		private static TEVindices1 indx1 = new TEVindices1(
			0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11,	// bicap
			0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11,	// bbicap
			2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12,	// icap
			2, 3, 4, 6,	// nicap
			2, 3, 4, 5, 6, 7, 8,	// fcap
			0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10,	// fbcap
			2, 3, 4, 5, 6, 7, 8, 9, 10,	// fecap
			3, 4, 6, 7, 9,	// bfcap
			2, 3, 4, 5, 6, 7, 8,	// qcap
			2, 4, 7, 2, 4, 7, 10, 13,	// mccap
			4, 6, 7, 9,	// bscap
			2, 3, 4, 5, 6, 7, 8, 9, 10,	// xcap
			0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13,	// ocap
			3, 4, 5, 6, 7, 8, 9,	// mcap
			4, 6, 7,	// kvcap
			5, 7,	// wcap
			2, 3, 4, 5, 6, 7,	// pccap
			3, 4, 6, 7);	// pncap
		/// <summary>
		/// Row numbers for five families: gcap (8 values), gecap (9), ccap (9), scap (11) and phcap
		/// (7), 44 in all and in that order. scap starts at row 0 like bicap; the others start at
		/// row 2. For example, the first G valve rates from row 2, which in vcap22s is 0.0408 at 40
		/// F.
		/// </summary>
		private static TEVindices2 indx2 = new TEVindices2(
			2, 3, 4, 5, 6, 7, 8, 9,	// gcap
			2, 3, 4, 5, 6, 7, 8, 9, 10,	// gecap
			2, 3, 4, 5, 6, 7, 8, 9, 10,	// ccap
			0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10,	// scap
			2, 3, 4, 5, 6, 7, 8);	// phcap
		/// <summary>
		/// Holds twelve entries, one per rating table number (ctable 0 to 11), and every entry is
		/// indx1, so the row a valve uses does not change with the rating table it is offered for.
		/// The vtable lists in vtypes name only tables 0 to 8 and 11, all inside this range. This
		/// line must stay below indx1 and indx2, because initializers run in textual order and an
		/// earlier position would read them before they are assigned.
		/// </summary>
		private static TEVindices1[] ref1indx = { indx1, indx1, indx1, indx1, indx1, indx1, indx1, indx1, indx1, indx1, indx1, indx1 };
		/// <summary>
		/// Uses the same layout for the indx2 families: twelve entries, one per ctable, all indx2.
		/// </summary>
		private static TEVindices2[] ref2indx = { indx2, indx2, indx2, indx2, indx2, indx2, indx2, indx2, indx2, indx2, indx2, indx2 };
		// R-717 valves: rows of vcap717 for dvalve and avalve
		private static TEVindices3 r717indx = new TEVindices3(2, 4, 7, 10, 13,
			3, 6, 9, 12, 14);
		// Rating rows of the RC valves (bbivalve rows 4 ..), of the RI valves (the bodies of ivalve rows 5, 7, 8, 9,
		// rated lower than the I valves) and of the PH/PHC valves by refrigerant group
		private static int[] rccap = { 4, 5, 6, 7 };
		/// <summary>
		/// Evaluates to 4. bbicap maps position k to row k for 0 to 11, so the rccap rows 4 to 7
		/// equal the BBI valves' rows at positions 4 to 7. Like nori, this count must follow its
		/// array in the file so that the array is already initialized when it is read.
		/// </summary>
		private static int norc = rccap.GetLength(0);
		/// <summary>
		/// In indx1, icap maps positions 5, 7, 8 and 9 to rows 7, 9, 10 and 11. The RI list uses
		/// rows 4, 6, 7 and 9, each one lower element by element, so an RI body gets a smaller
		/// coefficient from the same table. For example, 0.0816 at row 4 in vcap22s is lower than
		/// 0.1632 at row 7.
		/// </summary>
		private static int[] ricap = { 4, 6, 7, 9 };
		/// <summary>
		/// Evaluates to 4. It is taken from ricap rather than written out, so it tracks the list's
		/// length.
		/// </summary>
		private static int nori = ricap.GetLength(0);
		/// <summary>
		/// PH/PHC rows for the R-22 group: five entries running from row 3 to row 9.
		/// </summary>
		private static int[] phccap22 = { 3, 4, 6, 7, 9 };
		/// <summary>
		/// The R-410A list puts every position at a higher row than the R-22 list (4, 6, 7, 9, 10
		/// against 3, 4, 6, 7, 9). Both groups read vcap22s, so the same valve position rates
		/// higher. For example, position 0 gets 0.0816 at 40 F from row 4 instead of 0.0612 from
		/// row 3.
		/// </summary>
		private static int[] phccap410A = { 4, 6, 7, 9, 10 };
		/// <summary>
		/// Lists the rows for the remaining refrigerant groups and is the lowest of the three lists
		/// at every position. For example, position 0 is row 2, against rows 3 and 4 in the R-22
		/// and R-410A lists.
		/// </summary>
		private static int[] phccap = { 2, 3, 4, 6, 7 };
	}
}
