/*
 * Provides create, read, update and delete for terms records by awaiting the matching terms
 * repository method and returning its ApiResponse unchanged. No validation or mapping is added in
 * this layer.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;
namespace BusinessImplement
{
    public class Terms : ITerms
    {
        public readonly ITermsRepo _terms;
        public Terms(ITermsRepo terms)
        {
            _terms = terms;
        }

        public async Task<ApiResponse<string>> AddTerms(Domain.Terms obj)
        {
            return await _terms.AddTerms(obj);
        }

        public async Task<ApiResponse<string>> DeleteTerms(int termsId)
        {
            return await _terms.DeleteTerms(termsId);
        }

        /// <summary>
        /// Domain.Terms is qualified because this class's own name, Terms, would otherwise shadow
        /// the entity type.
        /// </summary>
        public async Task<ApiResponse<IList< Domain.Terms>>> GetAllTerms()
        {
            return await _terms.GetAllTerms();
        }

        public async Task<ApiResponse<Domain.Terms>> GetTermsById(int termsId)
        {
            return await _terms.GetTermsById(termsId);
        }

        public async Task<ApiResponse<string>> UpdateTerms(Domain.Terms obj)
        {
            return await _terms.UpdateTerms(obj);
        }

    }
}
