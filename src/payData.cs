/*
 * Builds a payment verification string by chaining MD5 hex digests of the item fields, the
 * account, the transaction id, the time field and a constant key, trimming each intermediate
 * digest. Set the public fields before calling initPayVer, which stores the result in
 * pay_verifiler.
 */
using UnityEngine;

public class payData : MonoBehaviour {
    private const string md5key = "PAY_MD5_KEY_PLACEHOLDER";
    public string transactionid = string.Empty;
    public string account_id = string.Empty;
    public string item_id = "test_item_1_flag";
    public string item_name = "test_item_1_name";
    public int item_price = 1;
    public string description = "desc===test_item_1===desc";
    public string imageUrl = "https://www.baidu.com/img/bd_logo1.png";
    public string mictime = string.Empty;
    public string pay_verifiler = string.Empty;
    public void initPayVer() {
        string str1 = this.makePhpMd5(this.item_id + this.item_name + this.item_price.ToString() + this.account_id);
        string str2 = this.makePhpMd5(this.transactionid + this.mictime + md5key);
        // An MD5 hex digest has 32 characters, so this keeps 22 characters starting at index 5.
        string str3 = str2.Substring(5, str2.Length - 10);
        string str4 = this.makePhpMd5(str1 + str3);
        // Keeps 27 characters starting at index 3 of the 32-character digest.
        string str5 = str4.Substring(3, str4.Length - 5);
        this.pay_verifiler = str5;
    }

    public string makePhpMd5(string myString) {
        // Encoding.Default follows the runtime's default encoding, so non-ASCII input can give
        // different bytes on different platforms.
        byte[] bytes = System.Text.Encoding.Default.GetBytes(myString);
        byte[] inArray = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(bytes);
        string empty = string.Empty;
        foreach (byte b in inArray)
        {
            // Zero-pads bytes below 16 so every byte yields exactly two lowercase hex digits.
            if (b < 16)
            {
                empty = empty + "0" + b.ToString("x");
                continue;
            }
            empty = empty + b.ToString("x");
        }
        return empty;
    }
}
