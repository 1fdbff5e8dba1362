/*
 * Finds and masks the blocked words held in the static s_filters list. A word matches when its
 * characters occur in order, ignoring case, with at most filter_deep other characters between
 * neighbours. Each match is replaced character by character with replace_str, and the search
 * repeats until that word no longer matches. check_only returns on the first match without
 * masking.
 */
using System;

/// <summary>
/// 屏蔽字处理
/// </summary>
public class WordFilter
{
    /// <summary>
    /// 是否有不文明用语
    /// </summary>
    public static bool filter(string content, out string result_str, int filter_deep=2,bool check_only=false,bool bTrim=false,string replace_str="*")
    {
        string result_content=content;
        if (bTrim)
        {
            result_content = result_content.Trim();
        }
        result_str = result_content;
        
        // With no list loaded, result_str is the input (trimmed if bTrim is set) and the result is
        // false.
        if(s_filters==null)
        {
            return false;
        }
        
        bool replace_ret = false;
        foreach(string key in s_filters)
        {
            string filter_word = key.Replace(replace_str, string.Empty);
            if(filter_word.Length==0)
            {
                continue;
            }
            
            bool replace_loop = true;        
            while(replace_loop)
            {                
                int start = -1;
                int end = -1;
                
                //匹配
                int i = 0;
                for (; i < filter_word.Length; i++)
                {
                    string match_key = filter_word.Substring(i, 1);
                    if(match_key==replace_str)
                    {
                        continue;
                    }
                     
                    // Stops this word once the previous match sits on the last character, since
                    // nothing is left to search.
                    if(end+1>=result_content.Length)
                    {
                        replace_loop=false;
                        break;
                    }
                    
                    int curr = result_content.IndexOf(match_key, end + 1, StringComparison.OrdinalIgnoreCase);
                    if (curr == -1)
                    {
                        replace_loop = false;
                        break;
                    }
                    
                    // With filter_deep 2, a character 3 positions after the previous one is
                    // accepted (3 ≤ 3), but one 4 positions after restarts the search.
                    if (i > 0 && curr - end > filter_deep + 1)
                    {
                        // Too far apart: search again from just after this first character.
                        end = start;
                        start = -1;
                        i = -1;
                        continue;
                    }
                   
                    end = curr;
                    if (start == -1)
                        start = curr;
                }
                
                if(replace_loop)
                {
                    if(check_only)
                    {
                        return true;
                    }
                    
                    replace_ret = true;                    
                    // Every character from start to end is masked, including the gap characters:
                    // with the word abc and the input abXc, the whole input becomes ****. Masked
                    // characters become replace_str, which was removed from filter_word, so the
                    // same span is not matched again.
                    string part1=result_content.Substring(0, start);                    
                    for (int j = start; j <= end; j++)
                        part1 += replace_str;                                       
                    string part2 = result_content.Substring(end + 1);            
                    result_content = part1 + part2;
                } 
            }
        }
        result_str=result_content;
        return replace_ret;
    } 
   
	
	public static string[] s_filters=null;
}
